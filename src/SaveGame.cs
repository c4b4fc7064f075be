/*
 * Keeps four high scores, four Tempus scores, four trophy values and two player names in the
 * application's isolated storage, one file per value. Each int has a Save method that overwrites
 * its file with the field's four bytes. A matching Load method reads them back into the same field
 * and leaves the current value in place when the file is missing or empty. Names are stored as
 * length-prefixed strings through BinaryWriter and BinaryReader. Delete removes the twelve int
 * files but not the two name files, and it does not reset the fields in memory.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Xna.Framework;


namespace WindowsGame4
{

	
	public class SaveGame
	{

		/// <summary>
		/// These defaults stay until a Load finds a file. Load only ever overwrites them, so a
		/// missing file keeps 500.
		/// </summary>
		public int highScore = 500;
		public int highScore2 = 500;
		public int highScore3 = 500;
		public int highScore4 = 500;


        /// <summary>
        /// These are paired with TempusHigh1File to TempusHigh4File by TempusSave and TempusLoad,
        /// numbered the same way.
        /// </summary>
        public int TempushighScore = 500;
        public int TempushighScore2 = 500;
        public int TempushighScore3 = 500;
        public int TempushighScore4 = 500;
		
		/// <summary>
		/// The trophy fields start at 0 and change only through assignment or a Trophy Load that
		/// reads a file.
		/// </summary>
		public int Trophy1Unlocked;
		public int Trophy2Unlocked;
		public int Trophy3Unlocked;
		public int Trophy4Unlocked;

        /// <summary>
        /// These names stay as they are until LoadNameArcade or LoadNameBlack finds its file.
        /// </summary>
        public string HighNameArcade = "Alex";
        public string HighNameBlack = "Sam";

        /// <summary>
        /// File names are relative to the per-user application store, and each Save creates or
        /// replaces the file of that name.
        /// </summary>
        public string ARCADENAME = "Name.Save";
        public string BLACKNAME = "Name2.Save";
		
		public string High1File = "Pester.Save";
        public string High2File = "Pester2.Save";
        public string High3File = "Pester3.Save";
        public string High4File = "Pester4.Save";

        public string TempusHigh1File = "TempusPester.Save";
        public string TempusHigh2File = "TempusPester2.Save";
        public string TempusHigh3File = "TempusPester3.Save";
        public string TempusHigh4File = "TempusPester4.Save";
		
		public string TROPHY1FILENAME = "Trophy.Save";
        public string TROPHY2FILENAME = "Trophy2.Save";
        public string TROPHY3FILENAME = "Trophy3.Save";
        public string TROPHY4FILENAME = "Trophy4.Save";

		/// <summary>
		/// Delete uses its own list of literals that match the default score, Tempus and trophy
		/// file names. Changing a file-name field does not change what is deleted here.
		/// </summary>
		public void Delete()
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
				// Any exception ends the loop and is swallowed, so files after the one that failed
				// may remain.
				try
				{
				string[] files =
				{
					"Pester.Save",
					"Pester2.Save",
					"Pester3.Save",
					"Pester4.Save",
					"TempusPester.Save",
					"TempusPester2.Save",
					"TempusPester3.Save",
					"TempusPester4.Save",
					"Trophy.Save",
					"Trophy2.Save",
					"Trophy3.Save",
					"Trophy4.Save"
				};
				// FileExists guards each delete, so absent files are skipped quietly.
				foreach (string file in files)
				{
					if (store.FileExists(file))
					{
						store.DeleteFile(file);
					}
				}
				}
				catch
				{ }
            }
		}
			
		/// <summary>
		/// Writes highScore as four bytes. CreateFile replaces any existing file, so the file
		/// always holds just the latest value. The using declaration disposes the store when the
		/// method returns.
		/// </summary>
		public void Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(High1File))
            {
                if (stream != null)
                {

                    // BitConverter uses the machine's byte order, and Load's ToInt32 reads the
                    // bytes back in that same order.
                    byte[] output = BitConverter.GetBytes(highScore);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Reads the first four bytes of High1File back into highScore. Call it before comparing a
        /// new score, or highScore may still hold its default.
        /// </summary>
        public void Load()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(High1File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(High1File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         // The buffer starts zeroed, so a file shorter than four bytes leaves the
				         // missing bytes 0. For example, a single byte 5 on a little-endian
				         // machine loads as 5.
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         // An empty file reads 0 bytes, so highScore keeps its previous value.
				         if (read > 0) 
						 {
			 	         highScore = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
	}
	
	/// <summary>
	/// Save2 uses the same format as Save, for highScore2 in High2File.
	/// </summary>
	public void Save2()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(High2File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(highScore2);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Load2 mirrors Load for High2File and highScore2, including the behaviour for a missing
        /// or empty file.
        /// </summary>
        public void Load2()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(High2File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(High2File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         highScore2 = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
	}

/// <summary>
/// Save3 writes highScore3 to High3File as four bytes, replacing the old file.
/// </summary>
public void Save3()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(High3File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(highScore3);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Load3 reads High3File into highScore3, which keeps its value if the file is absent.
        /// </summary>
        public void Load3()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(High3File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(High3File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         highScore3 = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
	}

	/// <summary>
	/// Save4 writes highScore4 to High4File in the same four-byte layout.
	/// </summary>
	public void Save4()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(High4File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(highScore4);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Load4 restores highScore4 from High4File, and a missing file leaves 500 or the last
        /// value set.
        /// </summary>
        public void Load4()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(High4File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(High4File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         highScore4 = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
	
	}
	
	/// <summary>
	/// Tempus scores use the same four-byte format, each in its own file.
	/// </summary>
	public void TempusSave()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TempusHigh1File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(TempushighScore);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// TempushighScore stays at its current value, 500 at start, if TempusHigh1File is absent
        /// or empty.
        /// </summary>
        public void TempusLoad()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TempusHigh1File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TempusHigh1File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         TempushighScore = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}
	
	
	/// <summary>
	/// TempusSave2 writes TempushighScore2 to TempusHigh2File.
	/// </summary>
	public void TempusSave2()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TempusHigh2File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(TempushighScore2);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// TempusLoad2 is the counterpart of TempusSave2 and reads back at most four bytes.
        /// </summary>
        public void TempusLoad2()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TempusHigh2File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TempusHigh2File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         TempushighScore2 = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}

/// <summary>
/// TempusSave3 writes TempushighScore3 to TempusHigh3File, replacing the old file.
/// </summary>
public void TempusSave3()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TempusHigh3File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(TempushighScore3);

                    stream.Write(output, 0, output.Length);
                }
            }
        }
		
		/// <summary>
		/// TempusLoad3 reads TempusHigh3File into TempushighScore3.
		/// </summary>
		public void TempusLoad3()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TempusHigh3File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TempusHigh3File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         TempushighScore3 = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}

/// <summary>
/// TempusSave4 writes TempushighScore4 to TempusHigh4File.
/// </summary>
public void TempusSave4()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TempusHigh4File))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(TempushighScore4);

                    stream.Write(output, 0, output.Length);
                }
            }
        }
		
		/// <summary>
		/// TempusLoad4 restores TempushighScore4 and leaves it unchanged if there is no file.
		/// </summary>
		public void TempusLoad4()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TempusHigh4File)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TempusHigh4File, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         TempushighScore4 = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
	}
	
	
	
        /// <summary>
        /// Trophy values use the same four-byte int layout as the scores.
        /// </summary>
        public void Trophy1Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY1FILENAME))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(Trophy1Unlocked);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// With no file, Trophy1Unlocked keeps 0 or whatever was assigned earlier.
        /// </summary>
        public void Trophy1Load()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TROPHY1FILENAME)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TROPHY1FILENAME, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         Trophy1Unlocked = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}

 /// <summary>
 /// Trophy2Save writes Trophy2Unlocked to TROPHY2FILENAME.
 /// </summary>
 public void Trophy2Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY2FILENAME))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(Trophy2Unlocked);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Trophy2Load reads TROPHY2FILENAME back into Trophy2Unlocked.
        /// </summary>
        public void Trophy2Load()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TROPHY2FILENAME)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TROPHY2FILENAME, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         Trophy2Unlocked = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}

/// <summary>
/// Trophy3Save writes Trophy3Unlocked as four bytes.
/// </summary>
public void Trophy3Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY3FILENAME))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(Trophy3Unlocked);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Trophy3Load restores Trophy3Unlocked when its file exists.
        /// </summary>
        public void Trophy3Load()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TROPHY3FILENAME)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TROPHY3FILENAME, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         Trophy3Unlocked = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}
		
/// <summary>
/// Trophy4Save writes Trophy4Unlocked to TROPHY4FILENAME.
/// </summary>
public void Trophy4Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY4FILENAME))
            {
                if (stream != null)
                {

                    byte[] output = BitConverter.GetBytes(Trophy4Unlocked);

                    stream.Write(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// Trophy4Load reads TROPHY4FILENAME into Trophy4Unlocked, and a missing file changes
        /// nothing.
        /// </summary>
        public void Trophy4Load()
        {
	        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
		         if (store.FileExists(TROPHY4FILENAME)) 
				 {
			        using (IsolatedStorageFileStream isoStream = store.OpenFile(TROPHY4FILENAME, FileMode.Open))
			        {
			         if (isoStream != null) 
					 {
				         byte[] output = new byte[4];
				         int read = isoStream.Read(output, 0, 4);	

				         if (read > 0) 
						 {
			 	         Trophy4Unlocked = BitConverter.ToInt32(output, 0);
						 }
				 }
			        }
			}
		}
		}
		
		 /// <summary>
		 /// Removes the old file through one store handle, then writes through a second handle. The
		 /// first using block closes before the new file is opened.
		 /// </summary>
		 public void SaveNameArcade()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
				if (store.FileExists(ARCADENAME))
				{
					store.DeleteFile(ARCADENAME); //Lets actually overwrite the saved data
				}
			}

            using IsolatedStorageFile nameStore = IsolatedStorageFile.GetUserStoreForApplication();
            // FileMode.Create makes a new empty file, so no bytes of an older, longer name
            // survive.
            using (IsolatedStorageFileStream stream = nameStore.OpenFile(ARCADENAME, FileMode.Create))
            {
                // BinaryWriter.Write(string) writes the UTF-8 bytes with a length prefix, which is
                // the format ReadString in LoadNameArcade expects. A null HighNameArcade makes
                // Write throw.
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    //Will write data as a string.
                    writer.Write(HighNameArcade);
                    // Closing the writer also closes the stream it wraps. The enclosing using
                    // blocks then dispose objects that are already closed.
                    writer.Close();

                }
            }
        }

        /// <summary>
        /// Reads the name only when the file exists. Otherwise HighNameArcade keeps its current
        /// value.
        /// </summary>
        public void LoadNameArcade()
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            if (store.FileExists(ARCADENAME))
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(ARCADENAME, FileMode.Open, store);

                // ReadString first reads the length prefix written by SaveNameArcade, then that
                // many bytes.
                BinaryReader reader = new BinaryReader(stream);

                HighNameArcade = reader.ReadString();

                // Closing the reader closes the stream it wraps as well.
                reader.Close();
            }
        }

        /// <summary>
        /// SaveNameBlack follows the same delete-then-create scheme as SaveNameArcade, for
        /// HighNameBlack in BLACKNAME.
        /// </summary>
        public void SaveNameBlack()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication()) 
			{
				if (store.FileExists(BLACKNAME))
				{
					store.DeleteFile(BLACKNAME); //Lets actually overwrite the saved data
				}
			}

            using IsolatedStorageFile nameStore = IsolatedStorageFile.GetUserStoreForApplication();
            using (IsolatedStorageFileStream stream = nameStore.OpenFile(BLACKNAME, FileMode.Create))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    //Will write data as a string.
                    writer.Write(HighNameBlack);
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// LoadNameBlack is the counterpart of LoadNameArcade and reads BLACKNAME into
        /// HighNameBlack only when the file is present.
        /// </summary>
        public void LoadNameBlack()
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            if (store.FileExists(BLACKNAME))
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(BLACKNAME, FileMode.Open, store);

                BinaryReader reader = new BinaryReader(stream);

                HighNameBlack = reader.ReadString();

                reader.Close();
            }
        }
	}
	
}
