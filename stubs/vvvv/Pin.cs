// Part of the stand-in for the vvvv host program (see Host.cs): one pin of any of the types the
// plugin files use, holding real slices.
#region usings
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using VVVV.PluginInterfaces.V1;
using VVVV.Utils.VColor;
using VVVV.Utils.VMath;
#endregion usings

namespace VVVV.Host
{
	public class Pin : IValueIn, IValueOut, IStringIn, IStringOut, ITransformOut, IColorOut
	{
		public readonly string Name;
		public readonly List<object> Slices = new List<object>();
		/// <summary>What the pin starts at and what new slices get.</summary>
		private object FDefault;
		private bool FIsBang;
		private bool FChanged = true;
		/// <summary>The value as last printed, so that only a change is printed again.</summary>
		public string Printed;
		
		public Pin(string Name, object Default)
		{
			this.Name = Name;
			FDefault = Default;
			Slices.Add(Default);
		}
		
		public void SetSubType(double Min, double Max, double StepSize, double Default, bool IsBang, bool IsToggle, bool IsInteger)
		{
			FDefault = Default;
			FIsBang = IsBang;
			for (int i = 0; i < Slices.Count; i++)
				Slices[i] = Default;
		}
		
		public bool PinIsChanged
		{
			get { return FChanged; }
		}
		
		/// <summary>A typed value, as a string for a string pin and as a number for the others.</summary>
		public void Take(string Value)
		{
			object value = FDefault is string ? Value : (object)double.Parse(Value, CultureInfo.InvariantCulture);
			FChanged |= !value.Equals(Slices[0]);
			Slices[0] = value;
		}
		
		/// <summary>Ends a frame: a bang falls back to 0, which is a change in the next frame.</summary>
		public void EndFrame()
		{
			FChanged = false;
			if (FIsBang)
				Take("0");
		}
		
		public int SliceCount
		{
			get { return Slices.Count; }
			set
			{
				while (Slices.Count > value)
					Slices.RemoveAt(Slices.Count - 1);
				while (Slices.Count < value)
					Slices.Add(FDefault);
			}
		}
		
		public void GetValue(int Slice, out double Value)
		{
			Value = (double)Slices[Slice % Slices.Count];
		}
		
		public void GetString(int Slice, out string Value)
		{
			Value = (string)Slices[Slice % Slices.Count];
		}
		
		public void SetValue(int Slice, double Value)
		{
			Slices[Slice] = Value;
		}
		
		public void SetString(int Slice, string Value)
		{
			Slices[Slice] = Value;
		}
		
		public void SetMatrix(int Slice, Matrix4x4 Value)
		{
			Slices[Slice] = Value;
		}
		
		public void SetColor(int Slice, RGBAColor Value)
		{
			Slices[Slice] = Value;
		}
		
		/// <summary>The slices joined by " | ": a matrix as its 16 numbers, a colour as R G B A.</summary>
		public override string ToString()
		{
			return string.Join(" | ", Slices.Select(Format));
		}
		
		private static string Format(object Slice)
		{
			if (Slice is Matrix4x4)
				return string.Join(" ", ((Matrix4x4)Slice).Values.Select(value => Format(value)));
			if (Slice is RGBAColor)
			{
				RGBAColor color = (RGBAColor)Slice;
				return string.Join(" ", new object[] { color.R, color.G, color.B, color.A }.Select(Format));
			}
			return Convert.ToString(Slice, CultureInfo.InvariantCulture);
		}
	}
}
