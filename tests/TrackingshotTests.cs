#region usings
using System;
using System.IO;
using System.Windows.Forms;

using VVVV.Host;
using VVVV.Nodes;
using Xunit;
#endregion usings

namespace VVVV.Nodes.Tests
{
	/// <summary>Trackingshot in the stand-in host, shown in its window and clicked through its real buttons.</summary>
	public class TrackingshotTests : IDisposable
	{
		/// <summary>
		/// The host's printed outputs and log lines land here, so tests can search them for text
		/// such as "Error: ".
		/// </summary>
		private StringWriter FLog = new StringWriter();
		private Host.Host FHost;
		private Form FWindow;
		
		public TrackingshotTests()
		{
			FHost = Host.Host.Load(typeof(Trackingshot).Assembly.Location, "Trackingshot", FLog);
			FWindow = FHost.Window();
			FWindow.Show();
			FHost.Frame(null);
		}
		
		public void Dispose()
		{
			FWindow.Dispose();
		}
		
		private T Find<T>(string Name) where T : Control
		{
			// Searches the node's control tree recursively. An unknown name fails with an index
			// error rather than returning null.
			return (T)((Control)FHost.Node).Controls.Find(Name, true)[0];
		}
		
		/// <summary>Clicks the button, then runs one frame.</summary>
		private void Click(string Button)
		{
			Find<Button>(Button).PerformClick();
			FHost.Frame(null);
		}
		
		private double Out(string Pin)
		{
			double value;
			FHost.Pin(Pin).GetValue(0, out value);
			return value;
		}
		
		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(3)]
		public void TrackButtonsSetTheirOutputsAndASecondClickClears(int Track)
		{
			string button = "buttonTrack" + Track, pin = "Track " + Track;
			Click(button + "Play");
			Assert.Equal(1, Out(pin + " Play Output"));
			// Play leaves Control Output at 0 while Record sets it to 1, and both report the
			// clicked track on Active Track.
			Assert.Equal(0, Out("Control Output"));
			Assert.Equal(Track, Out("Active Track"));
			Click(button + "Play");
			Assert.Equal(0, Out(pin + " Play Output"));
			Assert.Equal(0, Out("Control Output"));
			
			Click(button + "Record");
			Assert.Equal(1, Out(pin + " Record Output"));
			Assert.Equal(1, Out("Control Output"));
			Assert.Equal(Track, Out("Active Track"));
			
			// Reset clears the track's Record output and toggles itself, going back to 0 on a
			// second click.
			Click(button + "Reset");
			Assert.Equal(0, Out(pin + " Record Output"));
			Assert.Equal(1, Out(pin + " Reset Output"));
			Click(button + "Reset");
			Assert.Equal(0, Out(pin + " Reset Output"));
		}
		
		[Fact]
		public void AClickOnAnotherTrackClearsTheFirst()
		{
			Click("buttonTrack0Play");
			Click("buttonTrack2Record");
			Assert.Equal(0, Out("Track 0 Play Output"));
			Assert.Equal(1, Out("Track 2 Record Output"));
			Click("buttonTrack0Play");
			Assert.Equal(1, Out("Track 0 Play Output"));
			Assert.Equal(0, Out("Track 2 Record Output"));
		}
		
		[Fact]
		public void ControlTurnsControlModeOnAndClearsTheTracks()
		{
			// Control Output is already 1 after the constructor's first frame, before any click.
			Assert.Equal(1, Out("Control Output"));
			Click("buttonTrack1Play");
			Click("buttonControl");
			Assert.Equal(1, Out("Control Output"));
			Assert.Equal(0, Out("Track 1 Play Output"));
			Click("buttonTrack1Reset");
			Click("buttonControl");
			Assert.Equal(1, Out("Control Output"));
			Assert.Equal(0, Out("Track 1 Reset Output"));
		}
		
		[Fact]
		public void ResetIsAOneFramePulse()
		{
			Click("buttonControlReset");
			Assert.Equal(1, Out("Reset"));
			// A frame with no click is enough for Reset to fall back to 0.
			FHost.Frame(null);
			Assert.Equal(0, Out("Reset"));
		}
		
		[Fact]
		public void AltRecTogglesAndTrackClicksLeaveItAlone()
		{
			Click("buttonControlAltRec");
			Click("buttonTrack3Play");
			Click("buttonControl");
			Assert.Equal(1, Out("Alt+Rec"));
			Click("buttonControlAltRec");
			Assert.Equal(0, Out("Alt+Rec"));
		}
		
		[Theory]
		[InlineData("Track 0 Frames", "progressBarTrack0")]
		[InlineData("Track 1 Frames", "progressBarTrack1")]
		[InlineData("Track 2 Frames", "progressBarTrack2")]
		[InlineData("Track 3 Frames", "progressBarTrack3")]
		[InlineData("Track 0 Play Frames", "progressBarTrack0Play")]
		[InlineData("Track 1 Play Frames", "progressBarTrack1Play")]
		[InlineData("Track 2 Play Frames", "progressBarTrack2Play")]
		[InlineData("Track 3 Play Frames", "progressBarTrack3Play")]
		public void FramesDriveTheProgressBarsAndAValueOutOfRangeIsHeldAtTheBarsEnds(string Pin, string Bar)
		{
			// 500.9 lands as 500, so the bar value is cut down, not rounded; 1500 and -3 are held
			// at 1023 and 0. Host.Frame logs any exception from Evaluate as an Error line, so the
			// final assert also shows that no value threw.
			FHost.Frame(Pin + " = 500.9");
			Assert.Equal(500, Find<ProgressBar>(Bar).Value);
			FHost.Frame(Pin + " = 1500");
			Assert.Equal(1023, Find<ProgressBar>(Bar).Value);
			FHost.Frame(Pin + " = -3");
			Assert.Equal(0, Find<ProgressBar>(Bar).Value);
			Assert.DoesNotContain("Error: ", FLog.ToString());
		}
		
		[Fact]
		public void PluginInfoNamesTheClassAndDisposingLogsThroughTheHost()
		{
			Assert.Equal("VVVV.Nodes", Trackingshot.PluginInfo.Namespace);
			Assert.Equal("Trackingshot", Trackingshot.PluginInfo.Class);
			// Closing the window disposes the node inside it, and the node's log line reaches FLog
			// through the host's Log with the Debug prefix.
			FWindow.Close();
			Assert.Contains("Debug: PluginGUITemplate is being deleted", FLog.ToString());
		}
	}
}
