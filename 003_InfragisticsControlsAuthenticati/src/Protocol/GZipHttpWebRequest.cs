using System;
using System.IO;
using System.Net;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// An HTTP request that accepts gzip and deflate replies. It wraps an <see cref="HttpWebRequest"/>, which cannot be
    /// derived from on .NET; a state of the request itself is handed to the callback as the inner request.
    /// </summary>
    internal class GZipHttpWebRequest
    {
        private readonly HttpWebRequest _request;

        public GZipHttpWebRequest(Uri uri)
        {
            _request = (HttpWebRequest)WebRequest.Create(uri);
            _request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        }

        public GZipHttpWebRequest(string uri)
            : this(new Uri(uri))
        {
        }

        public string UserAgent
        {
            get { return _request.UserAgent; }
            set { _request.UserAgent = value; }
        }

        public string Method
        {
            get { return _request.Method; }
            set { _request.Method = value; }
        }

        public string ContentType
        {
            get { return _request.ContentType; }
            set { _request.ContentType = value; }
        }

        public IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
        {
            return _request.BeginGetResponse(callback, state == this ? _request : state);
        }

        public WebResponse EndGetResponse(IAsyncResult asyncResult)
        {
            return _request.EndGetResponse(asyncResult);
        }

        public IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
        {
            return _request.BeginGetRequestStream(callback, state == this ? _request : state);
        }

        public Stream EndGetRequestStream(IAsyncResult asyncResult)
        {
            return _request.EndGetRequestStream(asyncResult);
        }
    }
}
