// Part of the stand-in for the vvvv host program (see Host.cs):
// mono vvvv.exe <plugin dll> <node name>
#region usings
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
#endregion usings

namespace VVVV.Host
{
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Host host = Host.Load(args[0], args[1], Console.Out);
			Form window = host.Window();
			
			// Standard input is read on its own thread; each frame takes at most one line.
			ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
			bool ended = false;
			Thread reader = new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
					lines.Enqueue(line);
				Volatile.Write(ref ended, true);
			});
			reader.IsBackground = true;
			reader.Start();
			
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 40;
			timer.Tick += delegate
			{
				bool done = Volatile.Read(ref ended);
				string line;
				if (lines.TryDequeue(out line))
					host.Frame(line);
				else if (done)
					window.Close();
				else
					host.Frame(null);
			};
			timer.Start();
			// Closing the window disposes the node inside it.
			Application.Run(window);
		}
	}
}
