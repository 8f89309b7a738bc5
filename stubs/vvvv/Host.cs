// Stand-in for the vvvv host program, not vvvv itself: it loads a plugin DLL, creates one node,
// gives it pins that hold real slices, and runs it frame by frame. Typed lines set input pins;
// changed outputs and the node's log are printed.
#region usings
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using VVVV.PluginInterfaces.V1;
using VVVV.Utils.VColor;
using VVVV.Utils.VMath;
#endregion usings

namespace VVVV.Host
{
	public class Host : IPluginHost
	{
		public readonly IPlugin Node;
		public readonly IPluginInfo Info;
		public readonly List<Pin> Inputs = new List<Pin>();
		public readonly List<Pin> Outputs = new List<Pin>();
		private TextWriter FOut;
		
		/// <summary>Creates the node of that name from the plugin DLL.</summary>
		public static Host Load(string Dll, string NodeName, TextWriter Out)
		{
			foreach (Type type in Assembly.LoadFrom(Dll).GetTypes())
			{
				PropertyInfo info = type.GetProperty("PluginInfo", BindingFlags.Public | BindingFlags.Static);
				if (typeof(IPlugin).IsAssignableFrom(type) && info != null && ((IPluginInfo)info.GetValue(null, null)).Name == NodeName)
					return new Host((IPlugin)Activator.CreateInstance(type), Out);
			}
			throw new ArgumentException("no node " + NodeName + " in " + Dll);
		}
		
		public Host(IPlugin Node, TextWriter Out)
		{
			this.Node = Node;
			Info = (IPluginInfo)Node.GetType().GetProperty("PluginInfo").GetValue(null, null);
			FOut = Out;
			Node.SetPluginHost(this);
		}
		
		/// <summary>The node's window, titled from its PluginInfo, with the node inside when it is a Control.</summary>
		public Form Window()
		{
			Form window = new Form();
			window.Text = Info.Name + " (" + Info.Category + " " + Info.Version + ")";
			window.ClientSize = Info.InitialWindowSize;
			Control control = Node as Control;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				window.Controls.Add(control);
			}
			return window;
		}
		
		/// <summary>
		/// One frame: takes a typed line `Pin Name = value` (or none), evaluates the node and
		/// prints each output whose value changed.
		/// </summary>
		public void Frame(string Line)
		{
			if (Line != null)
				Take(Line);
			int spreadMax = 0;
			foreach (Pin input in Inputs)
				spreadMax = Math.Max(spreadMax, input.SliceCount);
			try
			{
				if (Node.AutoEvaluate || Inputs.Exists(input => input.PinIsChanged))
					Node.Evaluate(spreadMax);
			}
			catch (Exception e)
			{
				Log(TLogType.Error, e.Message.Replace(Environment.NewLine, " "));
			}
			foreach (Pin output in Outputs)
			{
				string value = output.ToString();
				if (value != output.Printed)
					FOut.WriteLine(output.Name + " = " + value);
				output.Printed = value;
			}
			foreach (Pin input in Inputs)
				input.EndFrame();
		}
		
		private void Take(string Line)
		{
			int equals = Line.IndexOf('=');
			Pin input = Inputs.Find(pin => equals > 0 && pin.Name == Line.Substring(0, equals).Trim());
			if (input == null)
				Log(TLogType.Error, "no input pin for the line '" + Line + "'");
			else
				try
				{
					input.Take(Line.Substring(equals + 1).Trim());
				}
				catch (FormatException e)
				{
					Log(TLogType.Error, e.Message);
				}
		}
		
		public Pin Pin(string Name)
		{
			return Inputs.Find(pin => pin.Name == Name) ?? Outputs.Find(pin => pin.Name == Name);
		}
		
		#region IPluginHost
		private Pin Add(List<Pin> Pins, string Name, object Default)
		{
			Pin pin = new Pin(Name, Default);
			Pins.Add(pin);
			return pin;
		}
		
		public void CreateValueInput(string Name, int Dimension, string[] DimensionNames, TSliceMode SliceMode, TPinVisibility Visibility, out IValueIn Pin)
		{
			Pin = Add(Inputs, Name, 0d);
		}
		
		public void CreateValueOutput(string Name, int Dimension, string[] DimensionNames, TSliceMode SliceMode, TPinVisibility Visibility, out IValueOut Pin)
		{
			Pin = Add(Outputs, Name, 0d);
		}
		
		public void CreateStringInput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out IStringIn Pin)
		{
			Pin = Add(Inputs, Name, "");
		}
		
		public void CreateStringOutput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out IStringOut Pin)
		{
			Pin = Add(Outputs, Name, "");
		}
		
		public void CreateTransformOutput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out ITransformOut Pin)
		{
			// starts at the identity
			Pin = Add(Outputs, Name, VMath.Scale(1, 1, 1));
		}
		
		public void CreateColorOutput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out IColorOut Pin)
		{
			Pin = Add(Outputs, Name, new RGBAColor());
		}
		
		public void Log(TLogType Type, string Message)
		{
			FOut.WriteLine(Type + ": " + Message);
		}
		#endregion IPluginHost
	}
}
