// Stand-in for vvvv's plugin interface (VVVV.PluginInterfaces.V1), written from what the plugin
// files call: it is not vvvv's own library, only the contract that the stand-in host in
// stubs/vvvv fulfils.
#region usings
using System.Drawing;

using VVVV.Utils.VColor;
using VVVV.Utils.VMath;
#endregion usings

namespace VVVV.PluginInterfaces.V1
{
	public enum TSliceMode { Single, Dynamic }
	public enum TPinVisibility { True }
	public enum TComponentMode { InAWindow }
	public enum TLogType { Debug, Error }
	
	/// <summary>A node: the host hands it its IPluginHost once, then calls Evaluate every frame.</summary>
	public interface IPlugin
	{
		void SetPluginHost(IPluginHost Host);
		void Configurate(IPluginConfig Input);
		void Evaluate(int SpreadMax);
		bool AutoEvaluate { get; }
	}
	
	public interface IPluginConfig
	{
	}
	
	/// <summary>The host's side: it creates the node's pins and takes its log lines.</summary>
	public interface IPluginHost
	{
		void CreateValueInput(string Name, int Dimension, string[] DimensionNames, TSliceMode SliceMode, TPinVisibility Visibility, out IValueIn Pin);
		void CreateValueOutput(string Name, int Dimension, string[] DimensionNames, TSliceMode SliceMode, TPinVisibility Visibility, out IValueOut Pin);
		void CreateStringInput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out IStringIn Pin);
		void CreateStringOutput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out IStringOut Pin);
		void CreateTransformOutput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out ITransformOut Pin);
		void CreateColorOutput(string Name, TSliceMode SliceMode, TPinVisibility Visibility, out IColorOut Pin);
		void Log(TLogType Type, string Message);
	}
	
	public interface IValueIn
	{
		void SetSubType(double Min, double Max, double StepSize, double Default, bool IsBang, bool IsToggle, bool IsInteger);
		/// <summary>True in the first frame and in the frame after the pin gets a new value.</summary>
		bool PinIsChanged { get; }
		void GetValue(int Slice, out double Value);
	}
	
	public interface IValueOut
	{
		void SetSubType(double Min, double Max, double StepSize, double Default, bool IsBang, bool IsToggle, bool IsInteger);
		void SetValue(int Slice, double Value);
	}
	
	public interface IStringIn
	{
		void GetString(int Slice, out string Value);
	}
	
	/// <summary>An output whose number of slices the node sets.</summary>
	public interface IPluginOut
	{
		int SliceCount { set; }
	}
	
	public interface IStringOut : IPluginOut
	{
		void SetString(int Slice, string Value);
	}
	
	public interface ITransformOut : IPluginOut
	{
		void SetMatrix(int Slice, Matrix4x4 Value);
	}
	
	public interface IColorOut : IPluginOut
	{
		void SetColor(int Slice, RGBAColor Value);
	}
	
	/// <summary>What a node tells the host about itself through its static PluginInfo property.</summary>
	public interface IPluginInfo
	{
		string Name { get; set; }
		string Category { get; set; }
		string Version { get; set; }
		string Author { get; set; }
		string Help { get; set; }
		string Tags { get; set; }
		string Credits { get; set; }
		string Bugs { get; set; }
		string Warnings { get; set; }
		string Namespace { get; set; }
		string Class { get; set; }
		Size InitialBoxSize { get; set; }
		Size InitialWindowSize { get; set; }
		TComponentMode InitialComponentMode { get; set; }
	}
	
	public class PluginInfo : IPluginInfo
	{
		public string Name { get; set; }
		public string Category { get; set; }
		public string Version { get; set; }
		public string Author { get; set; }
		public string Help { get; set; }
		public string Tags { get; set; }
		public string Credits { get; set; }
		public string Bugs { get; set; }
		public string Warnings { get; set; }
		public string Namespace { get; set; }
		public string Class { get; set; }
		public Size InitialBoxSize { get; set; }
		public Size InitialWindowSize { get; set; }
		public TComponentMode InitialComponentMode { get; set; }
	}
}
