using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace fenvavik.utils.Tests
{
	/// <summary>
	/// What the tests share: folders of pictures they make, the example's themes, pumping the
	/// Windows Forms messages, and real clicks sent to the Xvfb display with xdotool.
	/// </summary>
	static class Support
	{
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "fvtest" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>A folder with n plain PNG pictures named img1.png ... imgN.png.</summary>
		public static string PictureFolder(int n)
		{
			string dir = NewFolder();
			for (int i = 1; i <= n; i++)
				Picture(Path.Combine(dir, "img" + i + ".png"), 64, 48, Color.FromArgb(40 * i % 256, 100, 150), ImageFormat.Png);
			return dir;
		}

		public static void Picture(string path, int width, int height, Color color, ImageFormat format)
		{
			File.WriteAllBytes(path, Encode(width, height, color, format));
		}

		public static byte[] Encode(int width, int height, Color color, ImageFormat format)
		{
			using (Bitmap b = new Bitmap(width, height))
			using (MemoryStream ms = new MemoryStream())
			{
				using (Graphics g = Graphics.FromImage(b))
					g.Clear(color);
				b.Save(ms, format);
				return ms.ToArray();
			}
		}

		public static T Theme<T>(string file)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
			using (StreamReader reader = new StreamReader(path))
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}

		/// <summary>Handles the pending messages until the condition holds; fails after the timeout.</summary>
		public static void PumpUntil(Func<bool> condition, int seconds = 30)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.Elapsed.TotalSeconds > seconds)
					throw new TimeoutException("condition not met in " + seconds + " s");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		public static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Runs xdotool with the given words while pumping messages, so that the program receives
		/// the pointer and key events as a user's.
		/// </summary>
		public static void XDo(string words)
		{
			Process p = Process.Start(new ProcessStartInfo("xdotool", words) { UseShellExecute = false });
			PumpUntil(() => p.HasExited, 10);
			Pump(300);
		}

		/// <summary>Moves the pointer to a point of the control, in screen coordinates.</summary>
		public static string At(Control c, Point p)
		{
			Point s = c.PointToScreen(p);
			return "mousemove --sync " + s.X + " " + s.Y;
		}
	}
}
