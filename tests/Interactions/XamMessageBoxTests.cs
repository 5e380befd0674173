/*
 * Checks the message box that is shown into the host's root grid. The tests cover its texts and
 * command buttons, closing it through a command or the back key, and the show-again check box
 * whose choice is kept in XamMessageBox.Storage under a key. They also check that showing a second
 * box replaces the first. Each test starts the host with a fresh Grid and runs a layout pass after
 * every call that changes what is shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Interactions;
using Xunit;

namespace Tests.Interactions
{
	public class XamMessageBoxTests
	{
		private static List<Button> Buttons(Grid root)
		{
			// Buttons are found by the name commandButton in visual-tree order, which the tests
			// expect to match the order the commands were passed in.
			return Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<Button>(root, "commandButton");
		}

		[Fact]
		public void ShowsTitleMessageAndCommandsAndACommandRunsThenClosesTheBox()
		{
			var root = new Grid();
			StandInHost.Start(root);
			string ran = null;
			// The null third argument means no back action is given.
			XamMessageBox.Show("Title", "Message", null,
				new XamMessageBoxCommand("Yes", () => ran = "yes"), new XamMessageBoxCommand("No", () => ran = "no"));
			StandInHost.Layout();

			var texts = Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<TextBlock>(root, "").Select(t => t.Text).ToList();
			Assert.Contains("Title", texts);
			Assert.Contains("Message", texts);
			// A plain Show keeps the show-again check box in the tree, but collapsed.
			Assert.Equal(Visibility.Collapsed, Infragistics.XamVisualTreeHelper.FindVisualDescendant<CheckBox>(root).Visibility);
			Assert.Equal(new object[] { "Yes", "No" }, Buttons(root).Select(b => b.Content));

			// Tapping the second button runs the No command; the box is then removed, leaving the
			// root grid with no children.
			StandInHost.Tap(Buttons(root)[1]);
			StandInHost.Layout();
			Assert.Equal("no", ran);
			Assert.Empty(root.Children);
		}

		[Fact]
		public void BackRunsTheBackActionAndClosesTheBox()
		{
			var root = new Grid();
			StandInHost.Start(root);
			bool back = false;
			XamMessageBox.Show("Title", "Message", () => back = true, new XamMessageBoxCommand("Ok", () => { }));
			StandInHost.Layout();

			// BackKey must return true while the box is open; the back action then runs and the
			// box closes.
			Assert.True(StandInHost.BackKey());
			StandInHost.Layout();
			Assert.True(back);
			Assert.Empty(root.Children);
		}

		[Fact]
		public void ShowAgainReportsTheCheckBoxAndKeepsItUnderTheKey()
		{
			var root = new Grid();
			StandInHost.Start(root);
			bool? suppressed = null;
			// The check box starts checked; tapping it unchecks it before the Ok command closes
			// the box, so the callback runs and the key ends up holding false.
			XamMessageBox.ShowAgain("Title", "Message", "Show again", false, "tip", s => suppressed = s, null, new XamMessageBoxCommand("Ok", () => { }));
			StandInHost.Layout();
			var check = Infragistics.XamVisualTreeHelper.FindVisualDescendant<CheckBox>(root);
			Assert.Equal(Visibility.Visible, check.Visibility);
			Assert.Equal(true, check.IsChecked);

			StandInHost.Tap(check);
			StandInHost.Tap(Buttons(root)[0]);
			StandInHost.Layout();
			Assert.NotNull(suppressed);
			// Storage keeps the check box state under the key, false here after the untick.
			Assert.False(XamMessageBox.Storage["tip"]);

			XamMessageBox.ShowAgain("Title", "Message", "Show again", false, "tip", s => { }, null, new XamMessageBoxCommand("Ok", () => { }));
			StandInHost.Layout();
			// With false stored under the same key, the second ShowAgain puts up no box, so no
			// command buttons are found.
			Assert.Empty(Buttons(root));
		}

		[Fact]
		public void ASecondBoxClosesTheFirst()
		{
			var root = new Grid();
			StandInHost.Start(root);
			XamMessageBox.Show("First", "Message", null, new XamMessageBoxCommand("A", () => { }));
			StandInHost.Layout();
			XamMessageBox.Show("Second", "Message", null, new XamMessageBoxCommand("B", () => { }));
			StandInHost.Layout();
			// Only the second box's button remains, so the first box was removed rather than left
			// beneath it.
			Assert.Equal(new object[] { "B" }, Buttons(root).Select(b => b.Content));
		}
	}
}
