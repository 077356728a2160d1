using System;
using System.Collections;
using System.IO;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Kind of a unit, as the folder trees show it.
	/// </summary>
	public enum DriveType
	{
		Unknown,
		FixedDisk,
		Removable,
		CDROM,
		Network,
		Ram
	}

	/// <summary>
	/// A drive (a mount point under Mono) that the folder trees list under My PC.
	/// </summary>
	public class Unit
	{
		private string driveLetter;
		private string description;
		private DriveType type;

		/// <summary>
		/// Root of the unit with its separator, e.g. "C:\" or "/".
		/// </summary>
		public string DriveLetter
		{
			get { return driveLetter; }
		}

		/// <summary>
		/// Volume label, or an empty string when the unit is not ready.
		/// </summary>
		public string Description
		{
			get { return description; }
		}

		public DriveType Type
		{
			get { return type; }
		}

		public static Unit[] GetAvailableUnits()
		{
			ArrayList units = new ArrayList();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				Unit unit = new Unit();
				unit.driveLetter = drive.Name;
				unit.description = drive.IsReady ? drive.VolumeLabel : String.Empty;
				switch (drive.DriveType)
				{
					case System.IO.DriveType.Fixed:
						unit.type = DriveType.FixedDisk;
						break;
					case System.IO.DriveType.Removable:
						unit.type = DriveType.Removable;
						break;
					case System.IO.DriveType.CDRom:
						unit.type = DriveType.CDROM;
						break;
					case System.IO.DriveType.Network:
						unit.type = DriveType.Network;
						break;
					case System.IO.DriveType.Ram:
						unit.type = DriveType.Ram;
						break;
					default:
						unit.type = DriveType.Unknown;
						break;
				}
				units.Add(unit);
			}
			return (Unit[])units.ToArray(typeof(Unit));
		}
	}
}
