using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlvaZo
{
	//Singleton class to store global settings across server
	class SatelliteSettings
	{

		static private SatelliteSettings instance = null;
		static private object objLock = new object();
		static internal SatelliteSettings INSTANCE { get { lock (objLock) { if (instance == null) { instance = new SatelliteSettings(); } } return instance; } }




		//Class that has all of the variables we would like to save
		[Serializable()]
		internal class Settings
		{
			internal int serverPort;
			internal String url;
			internal String userName;
			internal String password;
			internal String encryptionPassword;
			internal byte[] encryptionKeyInbound;
			internal byte[] encryptionKeyOutbound;
			internal String hmacPassword;
			internal byte[] hmacBytes;
			internal List<String> authenticationPasswordList;
			internal Object authenticationPasswordListLock;
		}

		//Our settings object will be accessed from multiple different threads so it is important a correct instance is referenced
		internal static Settings settings;


		//Constructor
		private SatelliteSettings()
		{
			//First attempt to read in settings from disk, if that fails then create and save a new settings file
			if (ReadSettings() == false)
			{
				settings = new Settings();
				settings.serverPort = 65001;
				settings.url = "https://core.rock7.com/rockblock/MT";
				settings.userName = "userName";
				settings.password = "password";
				settings.encryptionPassword = "password";
				settings.hmacPassword = "password";
				settings.authenticationPasswordList = new List<String>(); settings.authenticationPasswordList.Add("password");
				settings.authenticationPasswordListLock = new Object();
				settings.encryptionKeyInbound = new byte[16];
				settings.encryptionKeyOutbound = new byte[16];

				//Save to disk
				WriteSettings();
			}
			//Calculate the key bytes from the encryption password.  This is separated from the save/load process in case the initial encryption password in the settings file is changed
			SetKeyBytes();
		}

		//This method saves the settings to disk
		internal bool WriteSettings()
		{
			try { Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + "satelliteSettings.dat", settings); }
			catch { return false; }
			return true;
		}

		//Attempt to read settings from disk
		private bool ReadSettings()
		{
			//Test for file existence
			if (File.Exists(Program.COMMON_SERVER_BIN_PATH + "satelliteSettings.dat") == false) { return false; }
			try { settings = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + "satelliteSettings.dat"); }
			catch { return false; }
			return true;
		}

		internal void SetKeyBytes()
		{
			byte[] bytes = Encryption.PassphraseToByteArray(settings.encryptionPassword, 32);
			Array.Copy(bytes, 0, settings.encryptionKeyOutbound, 0, 16);
			Array.Copy(bytes, 16, settings.encryptionKeyInbound, 0, 16);
			settings.hmacBytes = Encoding.ASCII.GetBytes(settings.hmacPassword);
		}
	}
}
