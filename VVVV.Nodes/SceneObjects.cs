/*
 * Keeps a fixed pool of ten scene objects and, in each evaluation, applies the bang pins in a set
 * order: Add fills the first place whose init accepts the cursor and filename, Select picks the
 * active object nearest the cursor, and Delete resets the current pick. Scale and Rotate are
 * written into the picked object only in frames where those pins changed. FSelected carries the
 * pick from frame to frame and is either null or one of the pool's objects. The three outputs are
 * then rebuilt with one slice per active object, in pool order.
 */
#region usings
using VVVV.PluginInterfaces.V1;
#endregion usings

namespace VVVV.Nodes
{
	/// <summary>
	/// Plugin node that places objects in the 3D scene: each ObjectState of a fixed pool is added
	/// at the cursor, selected, scaled, rotated and deleted through the pins.
	/// </summary>
	public class SceneObjects : IPlugin
	{
	#region field declaration
		/// <summary>
		/// Cursor X and Y are read at slice 0 in every evaluation and feed both Add's placement and
		/// Select's distance test.
		/// </summary>
		private IValueIn FCursorXInput;
		private IValueIn FCursorYInput;
		private IStringIn FFilenameInput;
		private IValueIn FAddInput;
		private IValueIn FSelectInput;
		private IValueIn FDeleteInput;
		private IValueIn FScaleInput;
		private IValueIn FRotateInput;
		
		private ITransformOut FTransformOutput;
		private IColorOut FColorOutput;
		private IStringOut FFilenameOutput;
		
		/// <summary>Created once; an inactive object is a free place.</summary>
		private ObjectState[] FObjects = new ObjectState[10];
		/// <summary>The selected object, or null when none is.</summary>
		private ObjectState FSelected;
		private IPluginHost FHost;
	#endregion field declaration
	
	#region plugin info
		/// <summary>
		/// Built on first read and then shared by every instance; the host matches Name when
		/// loading the node and titles its window from Name, Category and Version.
		/// </summary>
		static IPluginInfo FPluginInfo;
		public static IPluginInfo PluginInfo
		{
			get
			{
				if (FPluginInfo == null)
				{
					//fill out plugin info
					FPluginInfo = new PluginInfo();
					FPluginInfo.Name = "SceneObjects";
					FPluginInfo.Category = "3D";
					FPluginInfo.Version = "";
					FPluginInfo.Author = "vvvv group";
					FPluginInfo.Help = "Places objects in the 3D scene at the cursor and selects, scales, rotates and deletes them";
					FPluginInfo.Namespace = typeof(SceneObjects).Namespace;
					FPluginInfo.Class = typeof(SceneObjects).Name;
				}
				return FPluginInfo;
			}
		}
		
		public bool AutoEvaluate
		{
			get {return false;} //only input changes call for Evaluate()
		}
	#endregion plugin info
	
	#region constructor/destructor
		/// <summary>
		/// Fills every place up front, so Evaluate can call into each element without a null check;
		/// the pool size never changes.
		/// </summary>
		public SceneObjects()
		{
			for (int i = 0; i < FObjects.Length; i++)
				FObjects[i] = new ObjectState();
		}
	#endregion constructor/destructor
	
	#region pins and configuration
		public void SetPluginHost(IPluginHost Host)
		{
			FHost = Host;
			FHost.CreateValueInput("Cursor X", 1, null, TSliceMode.Single, TPinVisibility.True, out FCursorXInput);
			FCursorXInput.SetSubType(double.MinValue, double.MaxValue, 0.01, 0, false, false, false);
			// The cursor's Y is the ground's Z.
			FHost.CreateValueInput("Cursor Y", 1, null, TSliceMode.Single, TPinVisibility.True, out FCursorYInput);
			FCursorYInput.SetSubType(double.MinValue, double.MaxValue, 0.01, 0, false, false, false);
			FHost.CreateStringInput("Filename", TSliceMode.Single, TPinVisibility.True, out FFilenameInput);
			FHost.CreateValueInput("Add", 1, null, TSliceMode.Single, TPinVisibility.True, out FAddInput);
			FAddInput.SetSubType(0, 1, 1, 0, true, false, true);
			FHost.CreateValueInput("Select", 1, null, TSliceMode.Single, TPinVisibility.True, out FSelectInput);
			FSelectInput.SetSubType(0, 1, 1, 0, true, false, true);
			FHost.CreateValueInput("Delete", 1, null, TSliceMode.Single, TPinVisibility.True, out FDeleteInput);
			FDeleteInput.SetSubType(0, 1, 1, 0, true, false, true);
			FHost.CreateValueInput("Scale", 1, null, TSliceMode.Single, TPinVisibility.True, out FScaleInput);
			FScaleInput.SetSubType(double.MinValue, double.MaxValue, 0.01, 1, false, false, false);
			// in radians
			FHost.CreateValueInput("Rotate", 1, null, TSliceMode.Single, TPinVisibility.True, out FRotateInput);
			FRotateInput.SetSubType(double.MinValue, double.MaxValue, 0.01, 0, false, false, false);
			
			// One slice per active object, in pool order.
			FHost.CreateTransformOutput("Transform Out", TSliceMode.Dynamic, TPinVisibility.True, out FTransformOutput);
			FHost.CreateColorOutput("Color Out", TSliceMode.Dynamic, TPinVisibility.True, out FColorOutput);
			FHost.CreateStringOutput("Filename Out", TSliceMode.Dynamic, TPinVisibility.True, out FFilenameOutput);
		}
		
		public void Configurate(IPluginConfig Input)
		{
		}
	#endregion pins and configuration
	
	#region mainloop
		/// <summary>
		/// The steps run in this order: Add, Select, Delete, then Scale and Rotate. When several
		/// bangs are 1 in one evaluation, Delete removes the object that Add or Select has just
		/// picked.
		/// </summary>
		public void Evaluate(int SpreadMax)
		{
			double cursorX, cursorY, value;
			FCursorXInput.GetValue(0, out cursorX);
			FCursorYInput.GetValue(0, out cursorY);
			
			// Add: the first free object takes the cursor and the selection; a full pool adds nothing.
			FAddInput.GetValue(0, out value);
			if (value == 1)
			{
				string filename;
				FFilenameInput.GetString(0, out filename);
				// init returns true only for the place that took the object, and the loop stops
				// there; clearing every other selection leaves at most one object marked.
				foreach (ObjectState added in FObjects)
					if (added.init(filename, cursorX, cursorY))
					{
						foreach (ObjectState other in FObjects)
							if (other != added)
								other.deselect();
						FSelected = added;
						break;
					}
			}
			
			// Select: the active object nearest the cursor.
			FSelectInput.GetValue(0, out value);
			if (value == 1)
			{
				// The pick is rebuilt from scratch, and FSelected serves as the running best,
				// starting from double.MaxValue. A later object replaces it only when its
				// distanceFromCursor is strictly below the current pick's distance. With no active
				// object, FSelected stays null and nothing is selected.
				FSelected = null;
				foreach (ObjectState state in FObjects)
				{
					state.deselect();
					if (state.active && (state.distanceFromCursor(cursorX, cursorY) < (FSelected == null ? double.MaxValue : FSelected.distance)))
						FSelected = state;
				}
				if (FSelected != null)
					FSelected.select();
			}
			
			FDeleteInput.GetValue(0, out value);
			// Reset frees the place for a later Add. Clearing FSelected keeps a second Delete, or
			// a later Scale or Rotate change, from touching the freed object.
			if (value == 1 && FSelected != null)
			{
				FSelected.reset();
				FSelected = null;
			}
			
			// Only a changed pin is applied, so picking another object does not copy the current
			// Scale or Rotate onto it. A change made while nothing is selected is dropped, not
			// kept for later.
			if (FScaleInput.PinIsChanged && FSelected != null)
				FScaleInput.GetValue(0, out FSelected.scale);
			if (FRotateInput.PinIsChanged && FSelected != null)
				FRotateInput.GetValue(0, out FSelected.rotate);
			
			// The slice counts are set before any Set call so that indices 0 to count-1 exist;
			// with no active object, count is 0 and all three outputs are emptied.
			int count = 0;
			foreach (ObjectState state in FObjects)
				if (state.active)
					count++;
			FTransformOutput.SliceCount = count;
			FColorOutput.SliceCount = count;
			FFilenameOutput.SliceCount = count;
			int slice = 0;
			foreach (ObjectState state in FObjects)
				if (state.active)
				{
					// slice advances only after the third output is written, which keeps one
					// object's transform, colour and filename at the same index.
					FTransformOutput.SetMatrix(slice, state.getMatrix());
					FColorOutput.SetColor(slice, state.color);
					FFilenameOutput.SetString(slice++, state.filename);
				}
		}
	#endregion mainloop
	}
}
