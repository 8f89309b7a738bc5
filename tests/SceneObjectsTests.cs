#region usings
using System;
using System.IO;
using System.Linq;

using VVVV.Nodes;
using VVVV.Utils.VMath;
using Xunit;
#endregion usings

namespace VVVV.Nodes.Tests
{
	/// <summary>SceneObjects in the stand-in host, fed typed lines as a person would type them.</summary>
	public class SceneObjectsTests
	{
		private const string White = "1 1 1 1", Pink = "1 0 1 1";
		private Host.Host FHost;
		
		public SceneObjectsTests()
		{
			FHost = Host.Host.Load(typeof(SceneObjects).Assembly.Location, "SceneObjects", new StringWriter());
			// Pins start out marked as changed, so this first frame evaluates the node and sets
			// every output to zero slices.
			FHost.Frame(null);
		}
		
		/// <summary>One frame per line.</summary>
		private void Type(params string[] Lines)
		{
			foreach (string line in Lines)
				FHost.Frame(line);
		}
		
		private void Add(string CursorX, string CursorY, string Filename)
		{
			Type("Cursor X = " + CursorX, "Cursor Y = " + CursorY, "Filename = " + Filename, "Add = 1");
		}
		
		private string Out(string Pin)
		{
			return FHost.Pin(Pin).ToString();
		}
		
		private double[] Transform(int Slice)
		{
			// Rounding to 9 places turns the tiny cosine of π/2 into an exact 0, so whole arrays
			// compare equal.
			return ((Matrix4x4)FHost.Pin("Transform Out").Slices[Slice]).Values.Select(value => Math.Round(value, 9)).ToArray();
		}
		
		[Fact]
		public void AddSelectsTheNewObjectAtTheCursorAndAFullPoolAddsNothing()
		{
			Add("2", "3", "chair.x");
			Add("-4", "1", "table.x");
			Assert.Equal("chair.x | table.x", Out("Filename Out"));
			Assert.Equal(White + " | " + Pink, Out("Color Out"));
			Assert.Equal("1 0 0 0 0 1 0 0 0 0 1 0 2 0.5 3 1 | 1 0 0 0 0 1 0 0 0 0 1 0 -4 0.5 1 1", Out("Transform Out"));
			
			// Nine more adds make eleven in all. The pool holds ten, so 10.x finds no place, and
			// the last slice and the pink pick stay on 9.x.
			for (int i = 2; i < 11; i++)
				Add(i.ToString(), "0", i + ".x");
			Assert.Equal(10, FHost.Pin("Filename Out").SliceCount);
			Assert.EndsWith("8.x | 9.x", Out("Filename Out"));
			Assert.EndsWith(White + " | " + Pink, Out("Color Out"));
		}
		
		[Fact]
		public void SelectPicksTheNearestActiveObject()
		{
			Add("5", "5", "chair.x");
			Add("1", "1", "table.x");
			Add("-5", "-5", "lamp.x");
			// Seen from (0,0), table.x at (1,1) is nearer than chair.x and lamp.x, so only the
			// middle slice turns pink.
			Type("Cursor X = 0", "Cursor Y = 0", "Select = 1");
			Assert.Equal(White + " | " + Pink + " | " + White, Out("Color Out"));
		}
		
		[Fact]
		public void DeleteRemovesTheSelectedObjectAndFreesItsPlace()
		{
			Add("2", "3", "chair.x");
			Add("-4", "1", "table.x");
			Type("Delete = 1");
			Assert.Equal("chair.x", Out("Filename Out"));
			Assert.Equal(White, Out("Color Out"));
			Type("Delete = 1");
			Assert.Equal("chair.x", Out("Filename Out"));
			// lamp.x takes the second place that table.x freed, so it prints after chair.x.
			Add("0", "0", "lamp.x");
			Assert.Equal("chair.x | lamp.x", Out("Filename Out"));
		}
		
		[Fact]
		public void ScaleAndRotateChangeOnlyTheSelectedObjectWhichStaysAtItsCursor()
		{
			Add("-4", "1", "table.x");
			Add("2", "3", "chair.x");
			Type("Scale = 2", "Rotate = " + (Math.PI / 2).ToString("R", System.Globalization.CultureInfo.InvariantCulture));
			Assert.Equal(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, -4, 0.5, 1, 1 }, Transform(0));
			// The expected chair matrix is a uniform scale of 2 times a rotation of π/2 about Y
			// (cos 0, sin 1), with the translation row 2, 0.5, 3 unchanged.
			Assert.Equal(new double[] { 0, 0, -2, 0, 0, 2, 0, 0, 2, 0, 0, 0, 2, 0.5, 3, 1 }, Transform(1));
		}
	}
}
