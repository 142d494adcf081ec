using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Threading;

namespace Garranix.Tools.MiteRix
{
	public class MELMEVIOScript
	{
		#region Members

		protected string fileName;
		protected string oesiVersion;
		protected string database;
		protected bool exists;
		protected FileInfo fi;
		protected string fullFilePath;
		protected string workingDir;
		protected string scriptServerURL;

		#endregion Members

		#region Properties

		/// <summary>
		/// The 'in' name.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
		}

		public string OesiVersion
		{
			get { return oesiVersion; }
		}

		/// <summary>
		/// Database type, Store/Central.
		/// </summary>
		public string Database
		{
			get { return database; }
		}

		public bool Exists
		{
			get { return exists; }
		}

		public long FileSize
		{
			get { return fi.Length; }
		}

		public DateTime FileDate
		{
			get { return fi.LastWriteTime; }
		}

		public string FullFileName
		{
			get { return fullFilePath; }
		}

		public string ScriptServerURL
		{
			get { return scriptServerURL; }
			set { scriptServerURL = value; }
		}

		#endregion Properties
		#region Constructors

		public MELMEVIOScript(string mainFolder, string oesiVersion, string fileName, string scriptServerURL)
		{
			// The message box only warns; construction continues, and the file lookup that follows
			// then decides whether the object is usable.
			if(mainFolder.Equals("") || fileName.Equals(""))
			{
				MessageBox.Show("MELMEVIOScript: Empty filename or database not allowed!", Application.ProductName, MessageBoxButtons.OK);
			}

			database = mainFolder;
			this.oesiVersion = oesiVersion;
			this.fileName = fileName;

			workingDir = Application.StartupPath;
			this.scriptServerURL = scriptServerURL;

			fullFilePath = "";

			CheckFile();
		}

		#endregion Constructors
		#region Public methods

		/// <summary>
		/// Tells whether the script file was found.
		/// </summary>
		/// <returns></returns>
		public bool IsOK()
		{
			return exists;
		}

		/// <summary>
		/// Retrieve the local file path of the script.
		/// </summary>
		/// <returns></returns>
		public string GetFilePath()
		{
			return fullFilePath;
		}

		public override string ToString() 
		{
			return fullFilePath;
		}

		#endregion Public methods
		#region Protected methods

		/// <summary>
		/// Check filename; verifies that the file does exist.
		/// </summary>
		/// <returns></returns>
		protected virtual bool CheckFile()
		{
			// Only when a local copy is found can it be refreshed, because the server path is
			// built by swapping the local Scripts folder in fullFilePath for the server root; the
			// second check then resolves the path again from the possibly refreshed copy.
			if(CheckLocalFile())
				RetrieveScriptFromScriptServer();

			return CheckLocalFile();
		}

	    /// <summary>
		/// This method checks if a file exists on the Script Server and
		/// if so and is either different in size or date it is copied.
		/// NOTE: This is the ONLY optional 'file server feature'
		/// </summary>
		/// <returns></returns>
		private bool RetrieveScriptFromScriptServer()
		{
			bool ret = false;

			if(scriptServerURL != String.Empty)
			{
				// Check that the file exists in Script Server/WorkingDir/Scripts
				string remoteFile;
				string localDir = System.IO.Path.Combine(workingDir, @"Scripts\");

				if(!scriptServerURL.EndsWith(@"\"))
					scriptServerURL += @"\";

				// If fullFilePath does not start with the local Scripts folder the replace changes
				// nothing, remoteFile equals the local file, and the sizes and dates compare
				// equal, so nothing is copied.
				remoteFile = fullFilePath.Replace(localDir, scriptServerURL);

				if(File.Exists(remoteFile))
				{
					FileInfo fiRemote = new FileInfo(remoteFile);

					// Overwrite file on local disk with the file on remote disk when they differ
					if(fiRemote.Length != fi.Length || fiRemote.LastWriteTime != fi.LastWriteTime)
					{
						try
						{
							System.IO.File.Copy(remoteFile, fullFilePath, true);

							// After the short pause, fi is refreshed so that its length and date
							// reflect the copied file before they are compared again.
							Thread.Sleep(300);

							fi.Refresh();

							// The copy is tried a second time if the refreshed local file still
							// differs, but fi is not refreshed after that retry, so the final
							// comparison still uses the values from the first copy.
							if(fiRemote.Length != fi.Length || fiRemote.LastWriteTime != fi.LastWriteTime)
							{
								System.IO.File.Copy(remoteFile, fullFilePath, true);
								Thread.Sleep(300);
							
							}

							if(fiRemote.Length == fi.Length && fiRemote.LastWriteTime == fi.LastWriteTime)
								ret = true;
						}
						catch(Exception e)
						{
							string error = string.Format("Could not copy script {0} from script server!\r\n{1}",Path.GetFileName(remoteFile), e.Message);

							throw new ScriptException(error);
						}
					}
				}
			}
			return ret;
		}


		/// <summary>
		/// Retrieve file info.
		/// </summary>
		protected void GetFileInfo()
		{
			fi = new FileInfo(fullFilePath);
		}

		/// <summary>
		/// Check the local filesystem.
		/// </summary>
		/// <returns></returns>
		private bool CheckLocalFile()
		{
			bool ret = false;
			StringBuilder baseSB = new StringBuilder();
			StringBuilder baseAllSB = new StringBuilder();
			StringBuilder currentSB = new StringBuilder();

			baseSB.Append(System.IO.Path.Combine(workingDir ,@"Scripts\"));
			baseSB.Append(database); // Store or Central
			baseSB.Append(@"\");

			// Both placeholder texts mean that no version was chosen; the field is cleared so the
			// first lookup is made in the database folder itself.
			if(oesiVersion.Equals("<No (OESI) Version>") || oesiVersion.Equals("<OESI Version>"))
			{
				oesiVersion = String.Empty;
				currentSB.Append(System.IO.Path.Combine(baseSB.ToString(), oesiVersion));
			}
			else
			{ 
				currentSB.Append(System.IO.Path.Combine(baseSB.ToString(), oesiVersion));
				currentSB.Append(@"\");
			}

			currentSB.Append(fileName);

			// First try specific version, store/central
			if(File.Exists(currentSB.ToString()))
			{
				fullFilePath = currentSB.ToString();
				exists = true;
				ret = true;
				GetFileInfo();
			}
			else
			{
				// Then try .../All/opma_271...
				baseAllSB.Append(System.IO.Path.Combine(baseSB.ToString(), "All"));
				baseAllSB.Append(@"\");
				baseAllSB.Append(fileName);

				if(File.Exists(baseAllSB.ToString()))
				{
					fullFilePath = baseAllSB.ToString();
					exists = true;
					ret = true;
					GetFileInfo();
				}
				else
				{
					// Then try central/opma_271...::store/opma_271...
					baseSB.Append(fileName);

					if(File.Exists(baseSB.ToString()))
					{
						fullFilePath = baseSB.ToString();
						exists = true;
						ret = true;
						GetFileInfo();
					}
					else
					{  
						// Neither exists => Error
						string error = string.Format("File not found <{0}> in {1}, not in {2} and not in {3}", fileName, currentSB, baseAllSB, baseSB);

						// A missing file raises ScriptException rather than returning false, so
						// the constructor throws and exists never stays false once the object is
						// built.
						throw new ScriptException(error);
					}
				}
			}

			return ret;
		}

		#endregion Protected methods
	}

	/// <summary>
	/// This class is used to represent only the system scripts, calling sp_addscriptexec.
	/// No need for specifiying any version or database.
	/// </summary>
	public class MELMEVIOSysScript : MELMEVIOScript
	{
		public bool IsSysScript
		{
			get { return isSysScript; }
		}

		private bool isSysScript = true;

		/// <summary>
		/// The base constructor already runs the overridden CheckFile with an empty server URL, so
		/// the system folder is searched before this body runs it again.
		/// </summary>
		public MELMEVIOSysScript(string fileName) : base("master", "", fileName, "")
		{
			this.fileName = fileName;

			CheckFile();
		}

		protected override bool CheckFile()
		{
			bool ret = false;
			StringBuilder path = new StringBuilder();

			path.Append(workingDir);

			// workingDir is assumed to be non-empty; an empty value makes this index negative and
			// throws.
			if(!path[path.Length-1].Equals('\\'))
				path.Append(@"\");

			path.Append(@"Scripts\System\");
			path.Append(fileName);

			if(File.Exists(path.ToString()))
			{
				fullFilePath = path.ToString();
				exists = true;
				ret = true;
				GetFileInfo();
			}
			else
			{  
				// Neither exists => Error
				string error = string.Format("File not found <{0}>", path.ToString());

				throw new ScriptException(error);
			}

			return ret;
		}
	}

	public class MELMEVIOGlobals
	{
		public bool		DBAdmin;
		public bool		SuperUser;
		public bool		ThirdLine;
		public bool		SQLConnected;
		public bool		WinConnected;
		public bool		GotoGridEnd;
		public int		NoOfGridTables;
		public int		CurrentGridTableIndex;
		public DateTime	AutoRefreshTime;
		public Garranix.Tools.ADO.Query
						Query = null;
	}
}
