#region usings
using System;
using System.Windows.Forms;

using VVVV.PluginInterfaces.V1;
using VVVV.Utils.VMath;
using VVVV.Utils.VColor;
#endregion usings

namespace VVVV.Nodes
{
	///<summary>
	///This class holds the informations about the objects that are to put in the 3D scene
	/// </summary>
	internal class ObjectState
	{
		//x is left right, y is upwards, z is forewards (right down when look with camera)
		public double transX, transY, transZ;
		public double scale;
		public double rotate;
		public string filename;
		public double distance;
		public RGBAColor color;
		public bool active;
		
		///<summary>
		/// Creates an empty/inactive/unselected object
		/// </summary>
		public ObjectState(){
			reset();
		}
		
		///<summary>
		/// reset the position/file/activity to empty, inactive, not selected
		/// </summary>
		public void reset(){
			transX = 0; transY = 0.5d; transZ = 0;
			scale = 1; rotate = 0;
			filename = "";
			// Starting distance of 100 stands in for "far away" until the first distanceFromCursor
			// call.
			distance = 100;
			active = false;
			deselect();
		}
		
		///<summary>
		/// Initializes the object values but only if it is inactive, object becomes active and selected
		/// </summary>
		public bool init(string filename, double cursorX, double cursorY){
			if(active)
				return false;

			// reset runs before the new values are set, so no position or scale from an earlier
			// use carries over.
			reset();
			select();
			active = true;
			this.filename = filename;
			this.transX = cursorX;
			// The cursor's second coordinate becomes transZ, since objects are placed on the
			// ground plane.
			this.transZ = cursorY;
			return true;
		}
		
		///<summary> the object is deselected, by changing the color to white </summary>
		public void deselect(){
			color.R = 1d; color.G = 1d; color.B = 1d; color.A = 1d;
		}
		
		///<summary> the object is selected, by changing the color to pink </summary>
		public void select(){
			color.R = 1d; color.G = 0d; color.B = 1d; color.A = 1d;
		}
		
		///<summary> is called, to calculate the distance of the object to the cursor, could be optimized, because the euclidean 2d norm is a bit lame</summary>
		public double distanceFromCursor(double cursorX, double cursorZ){
			// Only the X/Z plane is measured; height is ignored. The result is also stored in
			// distance, so callers can compare objects afterwards.
			return distance = Math.Sqrt((transX - cursorX) * (transX - cursorX) + (transZ - cursorZ) * (transZ - cursorZ));
		}
		
		/// <summary>
		/// VMath multiplies row-vector style, so this matrix applies rotation about Y first, then
		/// uniform scale, then translation; reordering the factors moves or skews the object.
		/// </summary>
		public Matrix4x4 getMatrix(){
			return VMath.Rotate(0, rotate, 0) * VMath.Scale(scale, scale, scale) * VMath.Translate(transX, transY, transZ);
		}
	}
}
