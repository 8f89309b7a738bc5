/*
 * Runs a vvvv plugin node whose Windows Forms panel has a control row (Control, Reset, Alt+Rec)
 * and four track rows, each with Play, Record and Reset buttons and two progress bars. The host
 * must call SetPluginHost first, because it creates every pin that the click handlers, Evaluate
 * and Dispose use. Click handlers write their output pins directly when the user clicks. Evaluate
 * runs each frame: it turns the global Reset into a one-frame pulse and copies the eight frame
 * inputs into the matching bars. The per-track Play, Record and Reset buttons act as one group,
 * because each handler calls resetAllButtons before switching itself on, so at most one of them is
 * on at a time.
 */
#region usings
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using VVVV.PluginInterfaces.V1;
using VVVV.Utils.VColor;
using VVVV.Utils.VMath;
#endregion usings

namespace VVVV.Nodes
{
	/// <summary>
	/// Plugin node that shows a four-track control panel and sends every button state out on its
	/// own value pin.
	/// </summary>
	public class Trackingshot : UserControl, IPlugin
	{
	#region field declaration
		/// <summary>
		/// Two inputs per track: the recorded frame count and the play position. Evaluate copies
		/// slice 0 of each into that track's upper and lower progress bar.
		/// </summary>
		private IValueIn FTrack0FramesInput;
		private IValueIn FTrack1FramesInput;
		private IValueIn FTrack2FramesInput;
		private IValueIn FTrack3FramesInput;
		private IValueIn FTrack0PlayFramesInput;
		private IValueIn FTrack1PlayFramesInput;
		private IValueIn FTrack2PlayFramesInput;
		private IValueIn FTrack3PlayFramesInput;
		
		/// <summary>
		/// Output pins are created in SetPluginHost. Apart from the Reset pulse in Evaluate, only
		/// the click handlers and resetAllButtons write them.
		/// </summary>
		private IValueOut FControlOutput;
		private IValueOut FControlResetOutput;
		private IValueOut FAltRecOutput;
		/// <summary>
		/// Carries the index of the last track whose Play was switched on, from 0 to 3. Record,
		/// Reset and resetAllButtons do not change it.
		/// </summary>
		private IValueOut FActiveTrackOutput;
		private IValueOut FTrack0Output;
		private IValueOut FTrack0PlayOutput;
		private IValueOut FTrack0RecordOutput;
		private IValueOut FTrack0ResetOutput;
		private IValueOut FTrack1Output;
		private IValueOut FTrack1PlayOutput;
		private IValueOut FTrack1RecordOutput;
		private IValueOut FTrack1ResetOutput;
		private IValueOut FTrack2Output;
		private IValueOut FTrack2PlayOutput;
		private IValueOut FTrack2RecordOutput;
		private IValueOut FTrack2ResetOutput;
		private IValueOut FTrack3Output;
		private IValueOut FTrack3PlayOutput;
		private IValueOut FTrack3RecordOutput;
		private IValueOut FTrack3ResetOutput;
		
		
		/// <summary>
		/// Starts at 1 to match buttonControl, which the designer paints YellowGreen, so the panel
		/// opens in control mode.
		/// </summary>
		private int FControlValue = 1;
		/// <summary>
		/// Set by the Reset click and consumed by Evaluate, which turns it into a one-frame pulse
		/// on the Reset output.
		/// </summary>
		private int FControlResetValue = 0;
		/// <summary>
		/// Only the Alt+Rec button changes this; resetAllButtons leaves it and its output alone, so
		/// it survives track changes.
		/// </summary>
		private int FAltRecValue = 0;
		private int FActiveTrackValue = 0;
		/// <summary>
		/// Each per-track flag is 0 or 1, and 1 means that button is on. resetAllButtons zeroes all
		/// sixteen before any handler sets one, so at most one of them is 1 at a time.
		/// </summary>
		private int FTrack0Value = 0;
		private int FTrack0PlayValue = 0;
		private int FTrack0RecordValue = 0;
		private int FTrack0ResetValue = 0;
		private int FTrack1Value = 0;
		private int FTrack1PlayValue = 0;
		private int FTrack1RecordValue = 0;
		private int FTrack1ResetValue = 0;
		private int FTrack2Value = 0;
		private int FTrack2PlayValue = 0;
		private int FTrack2RecordValue = 0;
		private int FTrack2ResetValue = 0;
		private int FTrack3Value = 0;
		private int FTrack3PlayValue = 0;
		private int FTrack3RecordValue = 0;
		private int FTrack3ResetValue = 0;
		
		
		/// <summary>
		/// Dispose sets these lists to null when called with disposing true.
		/// </summary>
		private List<string> FValues = new List<string>();
		private List<string> FStrings = new List<string>();
		private List<RGBAColor> FColors = new List<RGBAColor>();
		private List<Matrix4x4> FTransforms = new List<Matrix4x4>();
		/// <summary>
		/// Assigned in SetPluginHost and used again by Dispose for its log line.
		/// </summary>
		private IPluginHost FHost;
		private bool FDisposed = false;
		#region designer code
		private Panel trackPanel_0;
		private Button buttonTrack0;
		/// <summary>
		/// Rows 1 and 2 sit inside frame panels. trackFrame_1 holds trackPanel_1, and trackFrame_2
		/// holds trackInnerFrame_2, which holds trackPanel_2. Each level is placed at (-1, -1)
		/// inside its parent.
		/// </summary>
		private Panel trackFrame_1;
		private Button button2;
		private Panel trackPanel_1;
		private Button buttonTrack1;
		private Panel trackFrame_2;
		private Panel trackInnerFrame_2;
		private Panel trackPanel_2;
		private Button buttonTrack2;
		private Button button5;
		private Button button4;
		private Panel trackPanel_3;
		private Button buttonTrack3;
		private Button buttonTrack0Play;
		private Button buttonTrack0Record;
		private Button buttonTrack0Reset;
		private Button buttonTrack1Reset;
		private Button buttonTrack1Record;
		private Button buttonTrack1Play;
		private Button buttonTrack2Reset;
		private Button buttonTrack2Record;
		private Button buttonTrack2Play;
		private Button buttonTrack3Reset;
		private Button buttonTrack3Record;
		private Button buttonTrack3Play;
		private Panel controlPanel;
		private Button buttonControl;
		private Button buttonControlAltRec;
		private Button buttonControlReset;
		/// <summary>
		/// The recorded-frame bars and the play bars below all run from 0 to 1023, and Evaluate
		/// writes the frame inputs into them directly.
		/// </summary>
		private ProgressBar progressBarTrack0;
		private ProgressBar progressBarTrack1;
		private ProgressBar progressBarTrack2;
		private ProgressBar progressBarTrack3;
		private ProgressBar progressBarTrack0Play;
		private ProgressBar progressBarTrack1Play;
		private ProgressBar progressBarTrack2Play;
		private ProgressBar progressBarTrack3Play;
		
		/// <summary>
		/// Only builds the controls. No pins exist until the host calls SetPluginHost.
		/// </summary>
		public Trackingshot()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Stacks the control panel at y 3 and the four 649-by-29 track rows at y 145, 180, 215 and
		/// 250. Each row has buttons at x -1, 73, 135 and 195 and bars from x 264. The buttonTrackN
		/// title buttons are Enabled = false, so their Click handlers are never raised.
		/// </summary>
		private void InitializeComponent()
		{
			this.trackPanel_0 = new System.Windows.Forms.Panel();
			this.progressBarTrack0Play = new System.Windows.Forms.ProgressBar();
			this.progressBarTrack0 = new System.Windows.Forms.ProgressBar();
			this.buttonTrack0Reset = new System.Windows.Forms.Button();
			this.buttonTrack0Record = new System.Windows.Forms.Button();
			this.buttonTrack0Play = new System.Windows.Forms.Button();
			this.buttonTrack0 = new System.Windows.Forms.Button();
			this.trackFrame_1 = new System.Windows.Forms.Panel();
			this.trackPanel_1 = new System.Windows.Forms.Panel();
			this.progressBarTrack1Play = new System.Windows.Forms.ProgressBar();
			this.progressBarTrack1 = new System.Windows.Forms.ProgressBar();
			this.buttonTrack1Reset = new System.Windows.Forms.Button();
			this.buttonTrack1Record = new System.Windows.Forms.Button();
			this.buttonTrack1Play = new System.Windows.Forms.Button();
			this.buttonTrack1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.trackFrame_2 = new System.Windows.Forms.Panel();
			this.trackInnerFrame_2 = new System.Windows.Forms.Panel();
			this.trackPanel_2 = new System.Windows.Forms.Panel();
			this.progressBarTrack2Play = new System.Windows.Forms.ProgressBar();
			this.buttonTrack2Reset = new System.Windows.Forms.Button();
			this.progressBarTrack2 = new System.Windows.Forms.ProgressBar();
			this.buttonTrack2Record = new System.Windows.Forms.Button();
			this.buttonTrack2Play = new System.Windows.Forms.Button();
			this.buttonTrack2 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.trackPanel_3 = new System.Windows.Forms.Panel();
			this.progressBarTrack3Play = new System.Windows.Forms.ProgressBar();
			this.progressBarTrack3 = new System.Windows.Forms.ProgressBar();
			this.buttonTrack3Reset = new System.Windows.Forms.Button();
			this.buttonTrack3Record = new System.Windows.Forms.Button();
			this.buttonTrack3Play = new System.Windows.Forms.Button();
			this.buttonTrack3 = new System.Windows.Forms.Button();
			this.controlPanel = new System.Windows.Forms.Panel();
			this.buttonControlAltRec = new System.Windows.Forms.Button();
			this.buttonControlReset = new System.Windows.Forms.Button();
			this.buttonControl = new System.Windows.Forms.Button();
			this.trackPanel_0.SuspendLayout();
			this.trackFrame_1.SuspendLayout();
			this.trackPanel_1.SuspendLayout();
			this.trackFrame_2.SuspendLayout();
			this.trackInnerFrame_2.SuspendLayout();
			this.trackPanel_2.SuspendLayout();
			this.trackPanel_3.SuspendLayout();
			this.controlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// trackPanel_0
			// 
			this.trackPanel_0.BackColor = System.Drawing.Color.Gray;
			this.trackPanel_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackPanel_0.Controls.Add(this.progressBarTrack0Play);
			this.trackPanel_0.Controls.Add(this.progressBarTrack0);
			this.trackPanel_0.Controls.Add(this.buttonTrack0Reset);
			this.trackPanel_0.Controls.Add(this.buttonTrack0Record);
			this.trackPanel_0.Controls.Add(this.buttonTrack0Play);
			this.trackPanel_0.Controls.Add(this.buttonTrack0);
			this.trackPanel_0.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.trackPanel_0.Location = new System.Drawing.Point(3, 145);
			this.trackPanel_0.Name = "trackPanel_0";
			this.trackPanel_0.Size = new System.Drawing.Size(649, 29);
			this.trackPanel_0.TabIndex = 0;
			// 
			// progressBarTrack0Play
			// 
			this.progressBarTrack0Play.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack0Play.ForeColor = System.Drawing.Color.YellowGreen;
			this.progressBarTrack0Play.Location = new System.Drawing.Point(264, 14);
			this.progressBarTrack0Play.Maximum = 1023;
			this.progressBarTrack0Play.Name = "progressBarTrack0Play";
			this.progressBarTrack0Play.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack0Play.TabIndex = 8;
			// 
			// progressBarTrack0
			// 
			this.progressBarTrack0.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack0.ForeColor = System.Drawing.SystemColors.ScrollBar;
			this.progressBarTrack0.Location = new System.Drawing.Point(264, 3);
			this.progressBarTrack0.Maximum = 1023;
			this.progressBarTrack0.Name = "progressBarTrack0";
			this.progressBarTrack0.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack0.TabIndex = 6;
			// 
			// buttonTrack0Reset
			// 
			this.buttonTrack0Reset.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack0Reset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack0Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack0Reset.Location = new System.Drawing.Point(195, -1);
			this.buttonTrack0Reset.Name = "buttonTrack0Reset";
			this.buttonTrack0Reset.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack0Reset.TabIndex = 5;
			this.buttonTrack0Reset.Text = "Reset";
			this.buttonTrack0Reset.UseVisualStyleBackColor = false;
			this.buttonTrack0Reset.Click += new System.EventHandler(this.buttonTrack0Reset_Click);
			// 
			// buttonTrack0Record
			// 
			this.buttonTrack0Record.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack0Record.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack0Record.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack0Record.Location = new System.Drawing.Point(135, -1);
			this.buttonTrack0Record.Name = "buttonTrack0Record";
			this.buttonTrack0Record.Size = new System.Drawing.Size(61, 29);
			this.buttonTrack0Record.TabIndex = 4;
			this.buttonTrack0Record.Text = "Record";
			this.buttonTrack0Record.UseVisualStyleBackColor = false;
			this.buttonTrack0Record.Click += new System.EventHandler(this.buttonTrack0Record_Click);
			// 
			// buttonTrack0Play
			// 
			this.buttonTrack0Play.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack0Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack0Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack0Play.Location = new System.Drawing.Point(73, -1);
			this.buttonTrack0Play.Name = "buttonTrack0Play";
			this.buttonTrack0Play.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack0Play.TabIndex = 2;
			this.buttonTrack0Play.Text = "Play";
			this.buttonTrack0Play.UseVisualStyleBackColor = false;
			this.buttonTrack0Play.Click += new System.EventHandler(this.buttonTrack0Play_Click);
			// 
			// buttonTrack0
			// 
			this.buttonTrack0.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack0.Enabled = false;
			this.buttonTrack0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack0.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack0.Location = new System.Drawing.Point(-1, -1);
			this.buttonTrack0.Name = "buttonTrack0";
			this.buttonTrack0.Size = new System.Drawing.Size(75, 29);
			this.buttonTrack0.TabIndex = 1;
			this.buttonTrack0.Text = "Track 0";
			this.buttonTrack0.UseVisualStyleBackColor = false;
			this.buttonTrack0.Click += new System.EventHandler(this.buttonTrack0_Click);
			// 
			// trackFrame_1
			// 
			this.trackFrame_1.BackColor = System.Drawing.Color.LightGray;
			this.trackFrame_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackFrame_1.Controls.Add(this.trackPanel_1);
			this.trackFrame_1.Controls.Add(this.button2);
			this.trackFrame_1.Location = new System.Drawing.Point(3, 180);
			this.trackFrame_1.Name = "trackFrame_1";
			this.trackFrame_1.Size = new System.Drawing.Size(649, 29);
			this.trackFrame_1.TabIndex = 2;
			// 
			// trackPanel_1
			// 
			this.trackPanel_1.BackColor = System.Drawing.Color.Gray;
			this.trackPanel_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackPanel_1.Controls.Add(this.progressBarTrack1Play);
			this.trackPanel_1.Controls.Add(this.progressBarTrack1);
			this.trackPanel_1.Controls.Add(this.buttonTrack1Reset);
			this.trackPanel_1.Controls.Add(this.buttonTrack1Record);
			this.trackPanel_1.Controls.Add(this.buttonTrack1Play);
			this.trackPanel_1.Controls.Add(this.buttonTrack1);
			this.trackPanel_1.Location = new System.Drawing.Point(-1, -1);
			this.trackPanel_1.Name = "trackPanel_1";
			this.trackPanel_1.Size = new System.Drawing.Size(649, 29);
			this.trackPanel_1.TabIndex = 2;
			// 
			// progressBarTrack1Play
			// 
			this.progressBarTrack1Play.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack1Play.ForeColor = System.Drawing.Color.YellowGreen;
			this.progressBarTrack1Play.Location = new System.Drawing.Point(264, 14);
			this.progressBarTrack1Play.Maximum = 1023;
			this.progressBarTrack1Play.Name = "progressBarTrack1Play";
			this.progressBarTrack1Play.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack1Play.TabIndex = 9;
			// 
			// progressBarTrack1
			// 
			this.progressBarTrack1.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack1.ForeColor = System.Drawing.SystemColors.ScrollBar;
			this.progressBarTrack1.Location = new System.Drawing.Point(264, 3);
			this.progressBarTrack1.Maximum = 1023;
			this.progressBarTrack1.Name = "progressBarTrack1";
			this.progressBarTrack1.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack1.TabIndex = 8;
			// 
			// buttonTrack1Reset
			// 
			this.buttonTrack1Reset.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack1Reset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack1Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack1Reset.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack1Reset.Location = new System.Drawing.Point(195, -1);
			this.buttonTrack1Reset.Name = "buttonTrack1Reset";
			this.buttonTrack1Reset.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack1Reset.TabIndex = 7;
			this.buttonTrack1Reset.Text = "Reset";
			this.buttonTrack1Reset.UseVisualStyleBackColor = false;
			this.buttonTrack1Reset.Click += new System.EventHandler(this.buttonTrack1Reset_Click);
			// 
			// buttonTrack1Record
			// 
			this.buttonTrack1Record.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack1Record.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack1Record.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack1Record.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack1Record.Location = new System.Drawing.Point(135, -1);
			this.buttonTrack1Record.Name = "buttonTrack1Record";
			this.buttonTrack1Record.Size = new System.Drawing.Size(61, 29);
			this.buttonTrack1Record.TabIndex = 7;
			this.buttonTrack1Record.Text = "Record";
			this.buttonTrack1Record.UseVisualStyleBackColor = false;
			this.buttonTrack1Record.Click += new System.EventHandler(this.buttonTrack1Record_Click);
			// 
			// buttonTrack1Play
			// 
			this.buttonTrack1Play.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack1Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack1Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack1Play.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack1Play.Location = new System.Drawing.Point(73, -5);
			this.buttonTrack1Play.Name = "buttonTrack1Play";
			this.buttonTrack1Play.Size = new System.Drawing.Size(63, 33);
			this.buttonTrack1Play.TabIndex = 7;
			this.buttonTrack1Play.Text = "Play";
			this.buttonTrack1Play.UseVisualStyleBackColor = false;
			this.buttonTrack1Play.Click += new System.EventHandler(this.buttonTrack1Play_Click);
			// 
			// buttonTrack1
			// 
			this.buttonTrack1.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack1.Enabled = false;
			this.buttonTrack1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack1.Location = new System.Drawing.Point(-1, -1);
			this.buttonTrack1.Name = "buttonTrack1";
			this.buttonTrack1.Size = new System.Drawing.Size(75, 29);
			this.buttonTrack1.TabIndex = 1;
			this.buttonTrack1.Text = "Track 1";
			this.buttonTrack1.UseVisualStyleBackColor = false;
			this.buttonTrack1.Click += new System.EventHandler(this.buttonTrack1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 3;
			// 
			// trackFrame_2
			// 
			this.trackFrame_2.BackColor = System.Drawing.Color.LightGray;
			this.trackFrame_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackFrame_2.Controls.Add(this.trackInnerFrame_2);
			this.trackFrame_2.Controls.Add(this.button4);
			this.trackFrame_2.Location = new System.Drawing.Point(3, 215);
			this.trackFrame_2.Name = "trackFrame_2";
			this.trackFrame_2.Size = new System.Drawing.Size(649, 29);
			this.trackFrame_2.TabIndex = 3;
			// 
			// trackInnerFrame_2
			// 
			this.trackInnerFrame_2.BackColor = System.Drawing.Color.LightGray;
			this.trackInnerFrame_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackInnerFrame_2.Controls.Add(this.trackPanel_2);
			this.trackInnerFrame_2.Controls.Add(this.button5);
			this.trackInnerFrame_2.Location = new System.Drawing.Point(-1, -1);
			this.trackInnerFrame_2.Name = "trackInnerFrame_2";
			this.trackInnerFrame_2.Size = new System.Drawing.Size(649, 29);
			this.trackInnerFrame_2.TabIndex = 3;
			// 
			// trackPanel_2
			// 
			this.trackPanel_2.BackColor = System.Drawing.Color.Gray;
			this.trackPanel_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackPanel_2.Controls.Add(this.progressBarTrack2Play);
			this.trackPanel_2.Controls.Add(this.buttonTrack2Reset);
			this.trackPanel_2.Controls.Add(this.progressBarTrack2);
			this.trackPanel_2.Controls.Add(this.buttonTrack2Record);
			this.trackPanel_2.Controls.Add(this.buttonTrack2Play);
			this.trackPanel_2.Controls.Add(this.buttonTrack2);
			this.trackPanel_2.Location = new System.Drawing.Point(-1, -1);
			this.trackPanel_2.Name = "trackPanel_2";
			this.trackPanel_2.Size = new System.Drawing.Size(649, 29);
			this.trackPanel_2.TabIndex = 4;
			// 
			// progressBarTrack2Play
			// 
			this.progressBarTrack2Play.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack2Play.ForeColor = System.Drawing.Color.YellowGreen;
			this.progressBarTrack2Play.Location = new System.Drawing.Point(264, 14);
			this.progressBarTrack2Play.Maximum = 1023;
			this.progressBarTrack2Play.Name = "progressBarTrack2Play";
			this.progressBarTrack2Play.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack2Play.TabIndex = 10;
			// 
			// buttonTrack2Reset
			// 
			this.buttonTrack2Reset.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack2Reset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack2Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack2Reset.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack2Reset.Location = new System.Drawing.Point(195, -1);
			this.buttonTrack2Reset.Name = "buttonTrack2Reset";
			this.buttonTrack2Reset.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack2Reset.TabIndex = 6;
			this.buttonTrack2Reset.Text = "Reset";
			this.buttonTrack2Reset.UseVisualStyleBackColor = false;
			this.buttonTrack2Reset.Click += new System.EventHandler(this.buttonTrack2Reset_Click);
			// 
			// progressBarTrack2
			// 
			this.progressBarTrack2.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack2.ForeColor = System.Drawing.SystemColors.ScrollBar;
			this.progressBarTrack2.Location = new System.Drawing.Point(264, 3);
			this.progressBarTrack2.Maximum = 1023;
			this.progressBarTrack2.Name = "progressBarTrack2";
			this.progressBarTrack2.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack2.TabIndex = 7;
			// 
			// buttonTrack2Record
			// 
			this.buttonTrack2Record.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack2Record.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack2Record.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack2Record.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack2Record.Location = new System.Drawing.Point(135, -1);
			this.buttonTrack2Record.Name = "buttonTrack2Record";
			this.buttonTrack2Record.Size = new System.Drawing.Size(61, 29);
			this.buttonTrack2Record.TabIndex = 8;
			this.buttonTrack2Record.Text = "Record";
			this.buttonTrack2Record.UseVisualStyleBackColor = false;
			this.buttonTrack2Record.Click += new System.EventHandler(this.buttonTrack2Record_Click);
			// 
			// buttonTrack2Play
			// 
			this.buttonTrack2Play.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack2Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack2Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack2Play.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack2Play.Location = new System.Drawing.Point(73, -1);
			this.buttonTrack2Play.Name = "buttonTrack2Play";
			this.buttonTrack2Play.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack2Play.TabIndex = 3;
			this.buttonTrack2Play.Text = "Play";
			this.buttonTrack2Play.UseVisualStyleBackColor = false;
			this.buttonTrack2Play.Click += new System.EventHandler(this.buttonTrack2Play_Click);
			// 
			// buttonTrack2
			// 
			this.buttonTrack2.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack2.Enabled = false;
			this.buttonTrack2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack2.Location = new System.Drawing.Point(-1, -1);
			this.buttonTrack2.Name = "buttonTrack2";
			this.buttonTrack2.Size = new System.Drawing.Size(75, 29);
			this.buttonTrack2.TabIndex = 1;
			this.buttonTrack2.Text = "Track2";
			this.buttonTrack2.UseVisualStyleBackColor = false;
			this.buttonTrack2.Click += new System.EventHandler(this.buttonTrack2_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(0, 0);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 23);
			this.button5.TabIndex = 5;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(0, 0);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 23);
			this.button4.TabIndex = 4;
			// 
			// trackPanel_3
			// 
			this.trackPanel_3.BackColor = System.Drawing.Color.Gray;
			this.trackPanel_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackPanel_3.Controls.Add(this.progressBarTrack3Play);
			this.trackPanel_3.Controls.Add(this.progressBarTrack3);
			this.trackPanel_3.Controls.Add(this.buttonTrack3Reset);
			this.trackPanel_3.Controls.Add(this.buttonTrack3Record);
			this.trackPanel_3.Controls.Add(this.buttonTrack3Play);
			this.trackPanel_3.Controls.Add(this.buttonTrack3);
			this.trackPanel_3.Location = new System.Drawing.Point(3, 250);
			this.trackPanel_3.Name = "trackPanel_3";
			this.trackPanel_3.Size = new System.Drawing.Size(649, 29);
			this.trackPanel_3.TabIndex = 5;
			// 
			// progressBarTrack3Play
			// 
			this.progressBarTrack3Play.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack3Play.ForeColor = System.Drawing.Color.YellowGreen;
			this.progressBarTrack3Play.Location = new System.Drawing.Point(264, 14);
			this.progressBarTrack3Play.Maximum = 1023;
			this.progressBarTrack3Play.Name = "progressBarTrack3Play";
			this.progressBarTrack3Play.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack3Play.TabIndex = 11;
			// 
			// progressBarTrack3
			// 
			this.progressBarTrack3.BackColor = System.Drawing.Color.DarkGray;
			this.progressBarTrack3.ForeColor = System.Drawing.SystemColors.ScrollBar;
			this.progressBarTrack3.Location = new System.Drawing.Point(264, 3);
			this.progressBarTrack3.Maximum = 1023;
			this.progressBarTrack3.Name = "progressBarTrack3";
			this.progressBarTrack3.Size = new System.Drawing.Size(380, 10);
			this.progressBarTrack3.TabIndex = 9;
			// 
			// buttonTrack3Reset
			// 
			this.buttonTrack3Reset.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack3Reset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack3Reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack3Reset.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack3Reset.Location = new System.Drawing.Point(195, -1);
			this.buttonTrack3Reset.Name = "buttonTrack3Reset";
			this.buttonTrack3Reset.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack3Reset.TabIndex = 9;
			this.buttonTrack3Reset.Text = "Reset";
			this.buttonTrack3Reset.UseVisualStyleBackColor = false;
			this.buttonTrack3Reset.Click += new System.EventHandler(this.buttonTrack3Reset_Click);
			// 
			// buttonTrack3Record
			// 
			this.buttonTrack3Record.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack3Record.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack3Record.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack3Record.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack3Record.Location = new System.Drawing.Point(135, -1);
			this.buttonTrack3Record.Name = "buttonTrack3Record";
			this.buttonTrack3Record.Size = new System.Drawing.Size(61, 29);
			this.buttonTrack3Record.TabIndex = 9;
			this.buttonTrack3Record.Text = "Record";
			this.buttonTrack3Record.UseVisualStyleBackColor = false;
			this.buttonTrack3Record.Click += new System.EventHandler(this.buttonTrack3Record_Click);
			// 
			// buttonTrack3Play
			// 
			this.buttonTrack3Play.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack3Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonTrack3Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack3Play.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack3Play.Location = new System.Drawing.Point(73, -1);
			this.buttonTrack3Play.Name = "buttonTrack3Play";
			this.buttonTrack3Play.Size = new System.Drawing.Size(63, 29);
			this.buttonTrack3Play.TabIndex = 4;
			this.buttonTrack3Play.Text = "Play";
			this.buttonTrack3Play.UseVisualStyleBackColor = false;
			this.buttonTrack3Play.Click += new System.EventHandler(this.buttonTrack3Play_Click);
			// 
			// buttonTrack3
			// 
			this.buttonTrack3.BackColor = System.Drawing.Color.Gray;
			this.buttonTrack3.Enabled = false;
			this.buttonTrack3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTrack3.Location = new System.Drawing.Point(-1, -1);
			this.buttonTrack3.Name = "buttonTrack3";
			this.buttonTrack3.Size = new System.Drawing.Size(75, 29);
			this.buttonTrack3.TabIndex = 1;
			this.buttonTrack3.Text = "Track 3";
			this.buttonTrack3.UseVisualStyleBackColor = false;
			this.buttonTrack3.Click += new System.EventHandler(this.buttonTrack3_Click);
			// 
			// controlPanel
			// 
			this.controlPanel.BackColor = System.Drawing.Color.Gray;
			this.controlPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.controlPanel.Controls.Add(this.buttonControlAltRec);
			this.controlPanel.Controls.Add(this.buttonControlReset);
			this.controlPanel.Controls.Add(this.buttonControl);
			this.controlPanel.Location = new System.Drawing.Point(3, 3);
			this.controlPanel.Name = "controlPanel";
			this.controlPanel.Size = new System.Drawing.Size(649, 136);
			this.controlPanel.TabIndex = 8;
			// 
			// buttonControlAltRec
			// 
			this.buttonControlAltRec.BackColor = System.Drawing.Color.Gray;
			this.buttonControlAltRec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonControlAltRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonControlAltRec.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonControlAltRec.Location = new System.Drawing.Point(73, 27);
			this.buttonControlAltRec.Name = "buttonControlAltRec";
			this.buttonControlAltRec.Size = new System.Drawing.Size(63, 29);
			this.buttonControlAltRec.TabIndex = 7;
			this.buttonControlAltRec.Text = "Alt+Rec";
			this.buttonControlAltRec.UseVisualStyleBackColor = false;
			this.buttonControlAltRec.Click += new System.EventHandler(this.buttonControlAltRec_Click);
			// 
			// buttonControlReset
			// 
			this.buttonControlReset.BackColor = System.Drawing.Color.Gray;
			this.buttonControlReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonControlReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonControlReset.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonControlReset.Location = new System.Drawing.Point(73, -1);
			this.buttonControlReset.Name = "buttonControlReset";
			this.buttonControlReset.Size = new System.Drawing.Size(63, 29);
			this.buttonControlReset.TabIndex = 6;
			this.buttonControlReset.Text = "Reset";
			this.buttonControlReset.UseVisualStyleBackColor = false;
			this.buttonControlReset.Click += new System.EventHandler(this.buttonControlReset_Click);
			// 
			// buttonControl
			// 
			this.buttonControl.BackColor = System.Drawing.Color.YellowGreen;
			this.buttonControl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.YellowGreen;
			this.buttonControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonControl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonControl.Location = new System.Drawing.Point(-1, -1);
			this.buttonControl.Name = "buttonControl";
			this.buttonControl.Size = new System.Drawing.Size(75, 136);
			this.buttonControl.TabIndex = 1;
			this.buttonControl.Text = "Control";
			this.buttonControl.UseVisualStyleBackColor = false;
			this.buttonControl.Click += new System.EventHandler(this.buttonControl_Click);
			// 
			// Trackingshot
			// 
			this.BackColor = System.Drawing.Color.DimGray;
			this.Controls.Add(this.controlPanel);
			this.Controls.Add(this.trackPanel_3);
			this.Controls.Add(this.trackFrame_2);
			this.Controls.Add(this.trackFrame_1);
			this.Controls.Add(this.trackPanel_0);
			this.DoubleBuffered = true;
			this.Name = "Trackingshot";
			this.Size = new System.Drawing.Size(657, 284);
			this.Load += new System.EventHandler(this.Trackingshot_Load);
			this.trackPanel_0.ResumeLayout(false);
			this.trackFrame_1.ResumeLayout(false);
			this.trackPanel_1.ResumeLayout(false);
			this.trackFrame_2.ResumeLayout(false);
			this.trackInnerFrame_2.ResumeLayout(false);
			this.trackPanel_2.ResumeLayout(false);
			this.trackPanel_3.ResumeLayout(false);
			this.controlPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			
		}
		#endregion designer code
		
	#endregion field declaration
	
	#region plugin info
		/// <summary>
		/// Static, so one PluginInfo object serves every node of this type.
		/// </summary>
		static IPluginInfo FPluginInfo;
		public static IPluginInfo PluginInfo
		{
			get
			{
				// Built lazily on first access and then shared by every instance, because the
				// field is static.
				if (FPluginInfo == null)
				{
					//fill out plugin info
					FPluginInfo = new PluginInfo();
					// These descriptive fields are plain text handed to the host with the rest of
					// PluginInfo. Namespace and Class are filled below from reflection.
					FPluginInfo.Name = "Trackingshot";
					FPluginInfo.Category = "Template";
					FPluginInfo.Version = "GUI";
					FPluginInfo.Author = "vvvv group";
					FPluginInfo.Help = "Offers a basic code layout to start from when writing a vvvv plugin with GUI";
					FPluginInfo.Tags = "";
					FPluginInfo.Credits = "";
					FPluginInfo.Bugs = "";
					FPluginInfo.Warnings = "";
					//leave below as is
					System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
					// Frame 0 is this getter itself, so DeclaringType resolves to this class and
					// Namespace and Class follow any rename.
					System.Diagnostics.StackFrame sf = st.GetFrame(0);
					// DeclaringType is the class that contains this getter.
					System.Reflection.MethodBase method = sf.GetMethod();
					FPluginInfo.Namespace = method.DeclaringType.Namespace;
					FPluginInfo.Class = method.DeclaringType.Name;
					//
					FPluginInfo.InitialBoxSize = new System.Drawing.Size(660, 315);
					FPluginInfo.InitialWindowSize = new System.Drawing.Size(660, 315);
					FPluginInfo.InitialComponentMode = TComponentMode.InAWindow;
				}
				return FPluginInfo;
			}
		}
		
		/// <summary>
		/// Read by the host, and always true here.
		/// </summary>
		public bool AutoEvaluate
		{
			// True makes the host call Evaluate every frame, which the one-frame Reset pulse
			// depends on.
			get {return true;} //return true to initiate Evaluate() after each parameter change
		}
	#endregion plugin info
		
	#region constructor/destructor
		
		/// <summary>
		/// FDisposed makes a second call do nothing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The guard keeps the log line and base.Dispose from running twice when Dispose is
			// called again.
			if (!FDisposed)
			{
				// Managed fields are dropped only on an explicit Dispose call (disposing true),
				// not on a finalizer pass.
				if (disposing)
				{
					FValues=null;
					FStrings=null;
					FColors=null;
					FTransforms=null;
					//cleanup managed resources
				}
				// Uses FHost, so this needs SetPluginHost to have run before the control is
				// disposed.
				FHost.Log(TLogType.Debug, "PluginGUITemplate is being deleted");
				// Runs inside the guard, so the base class is disposed exactly once.
				base.Dispose(disposing);
			}
			FDisposed = true;
		}
	#endregion constructor destructor
	
	#region pins and configuration
		/// <summary>
		/// The host calls this before Evaluate, and every output field used by the click handlers
		/// is assigned here. A click that arrives earlier would find those fields null.
		/// </summary>
		public void SetPluginHost(IPluginHost Host)
		{
			// Stored first because every pin below is created through it.
			FHost = Host;
			// Frame inputs are single-slice, and only slice 0 is ever read.
			FHost.CreateValueInput("Track 0 Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack0FramesInput);
			// The arguments are min, max, step, default, bang, toggle and integer. Here that means
			// an unbounded integer input with default 0.
			FTrack0FramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 0 Play Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack0PlayFramesInput);
			FTrack0PlayFramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 1 Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack1FramesInput);
			FTrack1FramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 1 Play Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack1PlayFramesInput);
			FTrack1PlayFramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 2 Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack2FramesInput);
			FTrack2FramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 2 Play Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack2PlayFramesInput);
			FTrack2PlayFramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 3 Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack3FramesInput);
			FTrack3FramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			FHost.CreateValueInput("Track 3 Play Frames", 1, null, TSliceMode.Single, TPinVisibility.True, out FTrack3PlayFramesInput);
			FTrack3PlayFramesInput.SetSubType(double.MinValue, double.MaxValue, 0d, 0d, false, false, true);
			
			
			// All outputs are written only at slice 0. Each keeps its last value until a handler
			// or Evaluate overwrites it.
			FHost.CreateValueOutput("Control Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FControlOutput);
			// Range 0 to 1, integer, with default 1. The default matches FControlValue starting at
			// 1 and the green Control button, so pin and panel agree before the first click.
			FControlOutput.SetSubType(0, 1, 0.0, 1, false, false, true);
			FHost.CreateValueOutput("Active Track", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FActiveTrackOutput);
			// Every other output uses the same integer subtype with range 0 to 1 and default 0.
			FActiveTrackOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Reset", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FControlResetOutput);
			FControlResetOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Alt+Rec", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FAltRecOutput);
			FAltRecOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 0 Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack0Output);
			FTrack0Output.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 0 Play Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack0PlayOutput);
			FTrack0PlayOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 0 Record Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack0RecordOutput);
			FTrack0RecordOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 0 Reset Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack0ResetOutput);
			FTrack0ResetOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 1 Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack1Output);
			FTrack1Output.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 1 Play Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack1PlayOutput);
			FTrack1PlayOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 1 Record Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack1RecordOutput);
			FTrack1RecordOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 1 Reset Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack1ResetOutput);
			FTrack1ResetOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 2 Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack2Output);
			FTrack2Output.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 2 Play Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack2PlayOutput);
			FTrack2PlayOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 2 Record Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack2RecordOutput);
			FTrack2RecordOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 2 Reset Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack2ResetOutput);
			FTrack2ResetOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 3 Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack3Output);
			FTrack3Output.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 3 Play Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack3PlayOutput);
			FTrack3PlayOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 3 Record Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack3RecordOutput);
			FTrack3RecordOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			FHost.CreateValueOutput("Track 3 Reset Output", 1, null, TSliceMode.Dynamic, TPinVisibility.True, out FTrack3ResetOutput);
			FTrack3ResetOutput.SetSubType(0, 1, 0.0, 0, false, false, true);
			
		}
		
		//this method gets called, when Config pin is connected
		//can be used to implement mode switches that are configured
		//on plugin creation, e.g Processing (CPU/GPU)
		public void Configurate(IPluginConfig Input)
		{
		}
		
	#endregion pins and configuration
	
	#region mainloop
		/// <summary>
		/// SpreadMax is not read. Every pin is handled as a single slice at index 0.
		/// </summary>
		public void Evaluate(int SpreadMax)
		{
			// The Reset click sets the output to 1 and raises this flag. Here the 1 is kept for
			// one frame and the flag is cleared, so the next Evaluate writes 0. Without this step
			// Reset would stay high.
			if(FControlResetValue == 1){
				// Worked trace: a Reset click sets the flag, Evaluate of that frame writes 1 and
				// clears it, and the next Evaluate writes 0.
				FControlResetOutput.SetValue(0, 1.0);
				FControlResetValue = 0;
			} else {
				FControlResetOutput.SetValue(0, 0.0);
			}
			
			// One buffer serves all eight reads. Each GetValue overwrites it before it is used, so
			// no value carries over from one track to the next.
			double bufFrame = 0; 
			// Bars are updated only when the pin changes, so an unchanged input costs nothing per
			// frame.
			if(FTrack0FramesInput.PinIsChanged){
				FTrack0FramesInput.GetValue(0, out bufFrame);
				// The cast truncates toward zero, so 12.9 shows as 12 and -0.5 as 0. Values
				// outside the bar's 0..1023 are held at its ends, as ProgressBar.Value throws
				// ArgumentOutOfRangeException for them.
				progressBarTrack0.Value = (int)Math.Max(progressBarTrack0.Minimum, Math.Min(progressBarTrack0.Maximum, bufFrame));	
			}
			// Tracks 1 to 3 repeat the track 0 step exactly, each with its own pin and bar.
			if(FTrack1FramesInput.PinIsChanged){
				FTrack1FramesInput.GetValue(0, out bufFrame);
				progressBarTrack1.Value = (int)Math.Max(progressBarTrack1.Minimum, Math.Min(progressBarTrack1.Maximum, bufFrame));	
			}
			if(FTrack2FramesInput.PinIsChanged){
				FTrack2FramesInput.GetValue(0, out bufFrame);
				progressBarTrack2.Value = (int)Math.Max(progressBarTrack2.Minimum, Math.Min(progressBarTrack2.Maximum, bufFrame));	
			}
			if(FTrack3FramesInput.PinIsChanged){
				FTrack3FramesInput.GetValue(0, out bufFrame);
				progressBarTrack3.Value = (int)Math.Max(progressBarTrack3.Minimum, Math.Min(progressBarTrack3.Maximum, bufFrame));	
			}
			
			
			
			// Same rule for the play position bars: same 0..1023 range, same truncation and holding.
			if(FTrack0PlayFramesInput.PinIsChanged){
				FTrack0PlayFramesInput.GetValue(0, out bufFrame);
				progressBarTrack0Play.Value = (int)Math.Max(progressBarTrack0Play.Minimum, Math.Min(progressBarTrack0Play.Maximum, bufFrame));			
			}if(FTrack1PlayFramesInput.PinIsChanged){
				FTrack1PlayFramesInput.GetValue(0, out bufFrame);
				progressBarTrack1Play.Value = (int)Math.Max(progressBarTrack1Play.Minimum, Math.Min(progressBarTrack1Play.Maximum, bufFrame));			
			}if(FTrack2PlayFramesInput.PinIsChanged){
				FTrack2PlayFramesInput.GetValue(0, out bufFrame);
				progressBarTrack2Play.Value = (int)Math.Max(progressBarTrack2Play.Minimum, Math.Min(progressBarTrack2Play.Maximum, bufFrame));			
			}if(FTrack3PlayFramesInput.PinIsChanged){
				FTrack3PlayFramesInput.GetValue(0, out bufFrame);
				progressBarTrack3Play.Value = (int)Math.Max(progressBarTrack3Play.Minimum, Math.Min(progressBarTrack3Play.Maximum, bufFrame));			
			}
			
			// Forces a repaint every frame so the bar changes show without waiting for other
			// window events.
			this.Invalidate();
		}
		
		/// <summary>
		/// Empty override: the base OnPaint is not called, so no Paint event is raised. Child
		/// controls still paint themselves.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
		}
	#endregion mainloop
		#region mouse and key events
		#endregion mouse and key events
		
		/// <summary>
		/// Wired to Load in InitializeComponent and does nothing.
		/// </summary>
		private void Trackingshot_Load(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Clears every per-track button. Colours go back to Gray, the state flags to 0, and all
		/// sixteen track outputs to 0. The Control button, Alt+Rec, the global Reset and Active
		/// Track are left as they are.
		/// </summary>
		private void resetAllButtons()
		{
			//Buttontrack0
			buttonTrack0.BackColor = Color.Gray;
			buttonTrack0Play.BackColor = Color.Gray;
			buttonTrack0Record.BackColor = Color.Gray;
			buttonTrack0Reset.BackColor = Color.Gray;
			
			//Buttontrack1
			buttonTrack1.BackColor = Color.Gray;
			buttonTrack1Play.BackColor = Color.Gray;
			buttonTrack1Record.BackColor = Color.Gray;
			buttonTrack1Reset.BackColor = Color.Gray;
			
			//Buttontrack2
			buttonTrack2.BackColor = Color.Gray;
			buttonTrack2Play.BackColor = Color.Gray;
			buttonTrack2Record.BackColor = Color.Gray;
			buttonTrack2Reset.BackColor = Color.Gray;
			
			//Buttontrack3
			buttonTrack3.BackColor = Color.Gray;
			buttonTrack3Play.BackColor = Color.Gray;
			buttonTrack3Record.BackColor = Color.Gray;
			buttonTrack3Reset.BackColor = Color.Gray;
			
			// Clearing these flags is what gives every handler its toggle: a second click on the
			// lit button sees 1, takes the else branch and turns everything off.
			FTrack0Value = 0; 
			FTrack0PlayValue = 0; 
			FTrack0RecordValue = 0; 
			FTrack0ResetValue = 0; 
			
			FTrack1Value = 0; 
			FTrack1PlayValue = 0; 
			FTrack1RecordValue = 0; 
			FTrack1ResetValue = 0; 
			
			FTrack2Value = 0; 
			FTrack2PlayValue = 0; 
			FTrack2RecordValue = 0; 
			FTrack2ResetValue = 0; 
			
			FTrack3Value = 0; 
			FTrack3PlayValue = 0; 
			FTrack3RecordValue = 0; 
			FTrack3ResetValue = 0; 
			
			//GeneralOut
			FTrack0Output.SetValue(0, 0.0);
			FTrack0PlayOutput.SetValue(0, 0.0);
			FTrack0RecordOutput.SetValue(0, 0.0);
			FTrack0ResetOutput.SetValue(0, 0.0);
			
			
			//GeneralOut
			FTrack1Output.SetValue(0, 0.0);
			FTrack1PlayOutput.SetValue(0, 0.0);
			FTrack1RecordOutput.SetValue(0, 0.0);
			FTrack1ResetOutput.SetValue(0, 0.0);
			
			//GeneralOut
			FTrack2Output.SetValue(0, 0.0);
			FTrack2PlayOutput.SetValue(0, 0.0);
			FTrack2RecordOutput.SetValue(0, 0.0);
			FTrack2ResetOutput.SetValue(0, 0.0);
			
			//GeneralOut
			FTrack3Output.SetValue(0, 0.0);
			FTrack3PlayOutput.SetValue(0, 0.0);
			FTrack3RecordOutput.SetValue(0, 0.0);
			FTrack3ResetOutput.SetValue(0, 0.0);
		
		}
		
		/// <summary>
		/// Going from 0 clears the tracks and turns control mode back on. When it is already 1, the
		/// click only clears the tracks: FControlValue, the output and the colour stay on.
		/// </summary>
		private void buttonControl_Click(object sender, EventArgs e)
		{
			// FControlValue is 0 only after some Play click has cleared it. Record clicks and this
			// branch set it back to 1.
			if(FControlValue == 0){
				resetAllButtons();
				FControlValue = 1;
				buttonControl.BackColor = Color.YellowGreen;
				FControlOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		/// <summary>
		/// Never reached while buttonTrack0 stays disabled as the designer sets it.
		/// </summary>
		private void buttonTrack0_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// The Play pattern is the same for every track. The first click lights only this Play
		/// button and leaves control mode (Control output 0, Gray). The second click clears all
		/// tracks but leaves control mode off.
		/// </summary>
		private void buttonTrack0Play_Click(object sender, EventArgs e)
		{
			// Worked trace: with track 2 Record on, clicking this Play sets Track 2 Record Output
			// to 0 through resetAllButtons, Track 0 Play Output to 1, Control Output to 0 and
			// Active Track to 0.
			if(FTrack0PlayValue == 0){
				resetAllButtons();
				FTrack0PlayValue = 1;
				buttonTrack0Play.BackColor = Color.YellowGreen;
				
				FTrack0PlayOutput.SetValue(0, 1.0);
				// Play is the only kind of click that switches control mode off. The output, the
				// colour and FControlValue are changed together so they stay in agreement.
				FControlOutput.SetValue(0, 0.0);
				buttonControl.BackColor = Color.Gray;
				FControlValue = 0;
				
				
				// Active Track output carries the track index, 0 for this track through 3 for
				// track 3. The field is set to 0 in every Play handler, so only the output holds
				// the index.
				FActiveTrackValue = 0;
				FActiveTrackOutput.SetValue(0, 0.0);
			}else{
			
				// The flag is 1 only while this button is the one that is on, so this branch
				// switches it off along with anything else.
				resetAllButtons();
			}
		}
		
		/// <summary>
		/// The Record pattern is the same for every track. Recording lights only this button and
		/// forces control mode on (output 1). Active Track is not touched, so it keeps the last
		/// played index.
		/// </summary>
		private void buttonTrack0Record_Click(object sender, EventArgs e)
		{
			// A second click goes to the else branch. That clears the Record output but leaves
			// Control Output at 1.
			if(FTrack0RecordValue == 0){
				resetAllButtons();
				FTrack0RecordValue = 1;
				buttonTrack0Record.BackColor = Color.YellowGreen;
				// Writes the int flag, which is 1 at this point, the same value the other tracks
				// write as 1.0.
				FTrack0RecordOutput.SetValue(0, FTrack0RecordValue);
				FControlValue = 1;
				buttonControl.BackColor = Color.YellowGreen;
				FControlOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		/// <summary>
		/// The Reset pattern is the same for every track. The button is not recoloured, so nothing
		/// shows it is on. Output goes to 1 until any other track button or a second click clears
		/// it. Control mode is not changed.
		/// </summary>
		private void buttonTrack0Reset_Click(object sender, EventArgs e)
		{
			// resetAllButtons runs first, so pressing this Reset switches off any Play or Record
			// that is on in any track.
			if(FTrack0ResetValue == 0){
				resetAllButtons();
				FTrack0ResetValue = 1;
				FTrack0ResetOutput.SetValue(0, 1.0);
			}else{
			
				resetAllButtons();
			}
		}
		
		/// <summary>
		/// Disabled in the designer, like the other title buttons, so this empty handler is not
		/// called.
		/// </summary>
		private void buttonTrack1_Click(object sender, EventArgs e)
		{
		}
		
		private void buttonTrack1Play_Click(object sender, EventArgs e)
		{
			// Same pattern as track 0 Play, except that Active Track becomes 1.
			if(FTrack1PlayValue == 0){
				resetAllButtons();
				FTrack1PlayValue = 1;
				buttonTrack1Play.BackColor = Color.YellowGreen;
				FTrack1PlayOutput.SetValue(0, 1.0);
				FControlOutput.SetValue(0, 0.0);
				buttonControl.BackColor = Color.Gray;
				FControlValue = 0;
				
				//ActiveTrack
				FActiveTrackValue = 0;
				// Track 1 reports index 1.
				FActiveTrackOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		private void buttonTrack1Record_Click(object sender, EventArgs e)
		{
			// Same pattern as track 0 Record, writing a literal 1.0 to Track 1 Record Output.
			if(FTrack1RecordValue == 0){
				resetAllButtons();
				FTrack1RecordValue = 1;
				buttonTrack1Record.BackColor = Color.YellowGreen;
				FTrack1RecordOutput.SetValue(0, 1.0);
				FControlValue = 1;
				buttonControl.BackColor = Color.YellowGreen;
				FControlOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		private void buttonTrack1Reset_Click(object sender, EventArgs e)
		{
			// Same pattern as track 0 Reset. The flag stays 1, and the output stays high, until
			// the next track button click.
			if(FTrack1ResetValue == 0){
				resetAllButtons();
				FTrack1ResetValue = 1;
				FTrack1ResetOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		/// <summary>
		/// Disabled in the designer, so this empty handler is not called.
		/// </summary>
		private void buttonTrack2_Click(object sender, EventArgs e)
		{
		}
		
		private void buttonTrack2Play_Click(object sender, EventArgs e)
		{
			// Same pattern as the other Play handlers, except that Active Track becomes 2.
			if(FTrack2PlayValue == 0){
				resetAllButtons();
				FTrack2PlayValue = 1;
				buttonTrack2Play.BackColor = Color.YellowGreen;
				FTrack2PlayOutput.SetValue(0, 1.0);
				FControlOutput.SetValue(0, 0.0);
				buttonControl.BackColor = Color.Gray;
				FControlValue = 0;
				
				//ActiveTrack
				FActiveTrackValue = 0;
				// Track 2 reports index 2.
				FActiveTrackOutput.SetValue(0, 2.0);
			}else{
				resetAllButtons();
			
			}
		}
		
		private void buttonTrack2Record_Click(object sender, EventArgs e)
		{
			// Same pattern as the other Record handlers. Control mode is switched on with the
			// green colour and an output of 1.
			if(FTrack2RecordValue == 0){
				resetAllButtons();
				FTrack2RecordValue = 1;
				buttonTrack2Record.BackColor = Color.YellowGreen;
				FTrack2RecordOutput.SetValue(0, 1.0);
				FControlValue = 1;
				buttonControl.BackColor = Color.YellowGreen;
				FControlOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		private void buttonTrack2Reset_Click(object sender, EventArgs e)
		{
			// Same pattern as the other Reset handlers. No colour change marks that it is on.
			if(FTrack2ResetValue == 0){
				resetAllButtons();
				FTrack2ResetValue = 1;
				FTrack2ResetOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		/// <summary>
		/// Disabled in the designer, so this empty handler is not called.
		/// </summary>
		private void buttonTrack3_Click(object sender, EventArgs e)
		{
		}
		
		private void buttonTrack3Play_Click(object sender, EventArgs e)
		{
			// Same pattern as the other Play handlers, except that Active Track becomes 3.
			if(FTrack3PlayValue == 0){
				resetAllButtons();
				FTrack3PlayValue = 1;
				buttonTrack3Play.BackColor = Color.YellowGreen;
				FTrack3PlayOutput.SetValue(0, 1.0);
				FControlOutput.SetValue(0, 0.0);
				buttonControl.BackColor = Color.Gray;
				FControlValue = 0;
				
				//ActiveTrack
				FActiveTrackValue = 0;
				// Track 3 reports index 3.
				FActiveTrackOutput.SetValue(0, 3.0);
			}else{
				resetAllButtons();
			}
		}
		
		private void buttonTrack3Record_Click(object sender, EventArgs e)
		{
			// Same pattern as the other Record handlers, for track 3.
			if(FTrack3RecordValue == 0){
				resetAllButtons();
				FTrack3RecordValue = 1;
				buttonTrack3Record.BackColor = Color.YellowGreen;
				FTrack3RecordOutput.SetValue(0, 1.0);
				FControlValue = 1;
				buttonControl.BackColor = Color.YellowGreen;
				FControlOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		private void buttonTrack3Reset_Click(object sender, EventArgs e)
		{
			// Same pattern as the other Reset handlers, for track 3.
			if(FTrack3ResetValue == 0){
				resetAllButtons();
				FTrack3ResetValue = 1;
				FTrack3ResetOutput.SetValue(0, 1.0);
			}else{
				resetAllButtons();
			}
		}
		
		/// <summary>
		/// Not a toggle and no track state is touched. Repeated clicks only re-arm the one-frame
		/// pulse handled in Evaluate.
		/// </summary>
		private void buttonControlReset_Click(object sender, EventArgs e)
		{
			// The flag is what Evaluate looks at. Writing the output here as well makes the 1
			// visible at once, before the next Evaluate.
			FControlResetValue = 1;
			FControlResetOutput.SetValue(0, 1.0);
		}
		
		/// <summary>
		/// Independent toggle: the output, flag and colour always flip together, and no track
		/// button affects it.
		/// </summary>
		private void buttonControlAltRec_Click(object sender, EventArgs e)
		{
			// Uses its own flag, which resetAllButtons never clears, so Alt+Rec stays on across
			// every Play, Record and Reset click until it is clicked again.
			if(FAltRecValue == 0){
				FAltRecOutput.SetValue(0, 1.0);
				FAltRecValue = 1;
				buttonControlAltRec.BackColor = Color.YellowGreen;
			}else{
				FAltRecOutput.SetValue(0, 0.0);
				FAltRecValue = 0;
				buttonControlAltRec.BackColor = Color.Gray;
			}
		}
	}
}
