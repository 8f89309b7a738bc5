// Stand-in for vvvv's VVVV.Utils.VMath: only the matrix type and the transforms that the plugin
// files call.
#region usings
using System;
#endregion usings

namespace VVVV.Utils.VMath
{
	/// <summary>
	/// A 4x4 matrix in row-vector style: a point is a row vector multiplied from the left (p * M)
	/// and the translation stands in the fourth row, so in A * B, A is applied first.
	/// </summary>
	public struct Matrix4x4
	{
		/// <summary>The sixteen entries row by row; no operation changes them once made.</summary>
		public readonly double[] Values;
		
		public Matrix4x4(params double[] Values)
		{
			this.Values = Values;
		}
		
		public static Matrix4x4 operator *(Matrix4x4 A, Matrix4x4 B)
		{
			double[] product = new double[16];
			for (int row = 0; row < 4; row++)
				for (int column = 0; column < 4; column++)
					for (int i = 0; i < 4; i++)
						product[row * 4 + column] += A.Values[row * 4 + i] * B.Values[i * 4 + column];
			return new Matrix4x4(product);
		}
	}
	
	public static class VMath
	{
		public static Matrix4x4 Translate(double X, double Y, double Z)
		{
			return new Matrix4x4(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, X, Y, Z, 1);
		}
		
		public static Matrix4x4 Scale(double X, double Y, double Z)
		{
			return new Matrix4x4(X, 0, 0, 0, 0, Y, 0, 0, 0, 0, Z, 0, 0, 0, 0, 1);
		}
		
		/// <summary>
		/// Rotates about X, then Y, then Z, by angles in radians, left-handed: a positive angle
		/// about Y turns the X axis towards -Z.
		/// </summary>
		public static Matrix4x4 Rotate(double X, double Y, double Z)
		{
			double cx = Math.Cos(X), sx = Math.Sin(X);
			double cy = Math.Cos(Y), sy = Math.Sin(Y);
			double cz = Math.Cos(Z), sz = Math.Sin(Z);
			return new Matrix4x4(1, 0, 0, 0, 0, cx, sx, 0, 0, -sx, cx, 0, 0, 0, 0, 1)
				* new Matrix4x4(cy, 0, -sy, 0, 0, 1, 0, 0, sy, 0, cy, 0, 0, 0, 0, 1)
				* new Matrix4x4(cz, sz, 0, 0, -sz, cz, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
		}
	}
}
