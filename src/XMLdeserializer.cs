using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace MXML
{
	/// <summary>
	/// Main disc settings to be Serialized
	/// </summary>
	public class Main
	{
		/// <summary>
		/// XmlSerializer writes these public fields in declaration order. A field missing from the
		/// file keeps its initializer value, as AllowVideoSound does here.
		/// </summary>
		public string	DiscTitle;
		public string	DiscSubTitle;
		public bool		AllowVideoSound = true;
		public string	LoadSkin;
		public bool		RemoveDuplicates = true;
		public bool		RemoveInvalid = true;
	}

	/// <summary>
	/// Preferences to be Serialized
	/// </summary>
	public class Preferences
	{
		//---- Preferences ---------

		public string	DVDPlayer;
		public string	DVDCommandLine;
		public string	Nickname;
		public bool		UseCelsius = false;
		public bool		DeepMultiSearch = false;
		public bool		AutoLoadMulti = false;
		public bool		AutoLaunchGame = false;
		public bool		AutoLaunchMovie = false;
		public string	TimeServerIP;		//Ip of the TimeServer to connect to
		public string	FTPPriority = "Normal";		//Priority of the FTP-Server Process
		public bool		SynchronizeClock = false;	//Determines if clock should be synchronized on startup
	}

	/// <summary>
	/// Network settings to be Serialized
	/// </summary>
	public class Network
	{
		public bool		UseDHCP = true;
		public string	IP;
		public string	SubnetMask = "255.255.255.0";
		public string	DefaultGateway;
		public string	DNS1;
		public string	DNS2;
	}
	
	/// <summary>
	/// Music settings to be Serialized
	/// </summary>
	public class Music
	{
		public string	Directory;
		public bool		UseMusic = true;
		public bool		Global = false;			// Play in all Menus
		public bool		Random = true;
	}	
	
	/// <summary>
	/// FTP server settings to be Serialized
	/// </summary>
	public class FTPServer
	{
		public bool		AllowAnon = true;
		/// <summary>
		/// The port is held as a string, so nothing here checks that it is numeric or in range.
		/// </summary>
		public string	ServerPort = "21";
		public string	AnonRoot = "/";
	}

	/// <summary>
	/// Item containing Title, Description, Executeables and Mediafiles
	/// </summary>
	public class Item
	{
		public string	Title;
		public string	Description;
		public string	Exe;
		public string	AutoDir;
		public string	Media;
		public string	Passcode;
		public string	Thumbnail;
		
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create items while reading.
		/// </summary>
		public Item()
		{
		}

		/// <summary>
		/// The parameter order puts media before autodir, unlike the field order.
		/// </summary>
		public Item(string title, string description, string exe, string media,
			string autodir, string passcode, string thumbnail)
		{
			Title = title;
			Description = description;
			Exe = exe;
			Media = media;
			AutoDir = autodir;
			Passcode = passcode;
			Thumbnail = thumbnail;
		}
	}

	/// <summary>
	/// Submenu containing Title and Mediafiles, (ArrayList to Items and Lower-Order Submenus)
	/// </summary>
	public class Submenu
	{
		public string	Title;
		public string	Media;
		public ArrayList listItem;
		/// <summary>
		/// Neither constructor creates these lists, so they stay null until the caller assigns
		/// them.
		/// </summary>
		public ArrayList listSubmenu;

		public Submenu()
		{
		}

		public Submenu(string title, string media)
		{
			Title = title;
			Media = media;
		}
	}
}
