using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace Cyvotra.ShowStrings
{
	/// <summary>
	/// This is the main application form, used as the entry point for the application
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form 
	{
		#region Define form

		#region Constants

		// Define the application name I am using it in this place only, as it is moved during development
		// and this way I this constant will be automatically updated
		const string AppName = "Show Strings";
		#endregion
						
		#region Local Variables
		// Current cursor position
		int curPos;

		// Default match case button is off, so search is not case sensitive
		bool matchCase;
		// Flag to show wheter the compressed data is still valid
		bool compressedValid = false;

		// The text loaded from the file
		internal string textData = "";
		// The text with repeating spaces removed
		private string textDataCompressed = "";
		// The last string searched for
		private string findString = "";
		// The load progress dialog
		private LoadFile lf = new LoadFile();
		// The file currently being loaded
		private string filename = string.Empty;
		// The filtered bytes read from the file
		private byte[] dataSet = new byte[2];
		#endregion
		#endregion

		/// <summary>
		/// The default constructor for the main form
		/// </summary>
		public MainForm()
		{
			// This method is defined automatically in a seperate file and is used to layout components.
			InitializeComponent();
		}

		/// <summary>
		/// The main entry point for the application
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Handles most updates to the text cursor, this was the easiest place to update the cursor position
		/// back in .net v1.1. This has slower performance in .net v2.0 than previous releases
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m) 
		{
			// The base result is returned unchanged, so key handling is not affected by the
			// location update.
			bool result = base.ProcessKeyPreview(ref m);

			// If there is some problem they just don't get to see the new cursor location
			// .net 2.0 apparently breaks on more threadings issues
			try 
			{
				this.UpdateLocation();
			} 
			// This would happen when the user is doing something that breaks the update target
			catch(System.Exception x) 
			{
				Console.Write("The cursor position could not be determined: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The cursor position could not be determined";
			}

			return result;
		}

		/// <summary>
		/// Update the cusror position when the mouse is used
		/// </summary>
		private void textBoxMain_MouseDown(object sender, MouseEventArgs e)
		{
			// If there is some problem they just don't get to see the new cursor location
			// .net 2.0 apparently breaks on more threadings issues
			try 
			{
				this.UpdateLocation();
			} 
			// This would happen when the user is doing something that breaks the update target
			catch(System.Exception x) 
			{
				Console.Write("The cursor position could not be determined: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The cursor position could not be determined";
			}
		}

		/// <summary>
		/// Ensure that the background worker has in fact had a change to shut itself down before
		/// closing off the app
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try 
			{
				this.Cursor = Cursors.WaitCursor;
				toolStripStatusLabelMain.Text = "Shutting down and cleaning up, this might take some time...";
				toolStripStatusLabelStatus.Text = "Working";

				Application.DoEvents();
				GC.Collect();
			} 
			catch (Exception x) 
			{
				Console.WriteLine("Closing Exception: " + x);
			}
		}

		/// <summary>
		/// Handle the menu File -> Open to begin opeing a file, rather than drag and drop using Explorer
		/// </summary>
		private void menuItemFileOpen_Click(object sender, System.EventArgs e)
		{
			// Try to open the file
			try 
			{
				OpenFileDialog opfile = new OpenFileDialog();
				toolStripStatusLabelMain.Text = "Loading file...";
				toolStripStatusLabelStatus.Text = "Working";

				opfile.AddExtension = true;
				opfile.Filter = "All files (*.*)|*.*";
				opfile.FilterIndex = 1;
				opfile.RestoreDirectory = true;

				// Returning here skips LoadFile, so the status is reset as a cancelled load.
				if(opfile.ShowDialog() != DialogResult.OK)
				{
					// Abort, needed so the Load File method is not called
					toolStripStatusLabelMain.Text = "Load Cancelled";
					toolStripStatusLabelStatus.Text = "Ready";
					return;
				}
				
				// Load the selected file
				LoadFile(opfile.FileName);
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The file could not be opened: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The file could not be opened";
			}
		}

		/// <summary>
		/// Handle the Edit -> Copy menu item, to copy to the clipboard
		/// </summary>
		private void menuItemEditCopy_Click(object sender, System.EventArgs e)
		{
			// Try to perform the copy
			try 
			{
				// Check we have some text selected
				if(this.textBoxMain.SelectionLength > 0) 
				{
					// Alter the strings shown to the user
					textBoxMain.Copy();
					toolStripStatusLabelMain.Text = "Text is on the Clipboard";
				}
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The copy to clipboard failed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The copy to clipboard failed";
			}
		}

	
		/// <summary>
		/// Execute a find again, using data cached from previous requests
		/// </summary>
		private void menuItemEditFindAgain_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Use the last know location +1 as the starting point
				FindText(this.curPos+1);
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The find again failed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The find again failed";
			}
		}

		/// <summary>
		/// Handle the Edit -> Find menu item
		/// </summary>
		private void menuItemEditFind_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Get access to the find dialog
				Find fDialog = new Find();
				toolStripStatusLabelMain.Text = "Finding...";

				// Copy the old defaults for this seach into the find dialog, this enalbes us to
				// remember these settings each time the user finds something
				fDialog.MatchCase = this.matchCase;
				fDialog.FindString = this.findString;

				// Trigger the seach text box
				fDialog.ShowDialog();

				// Copy back any changes to the default data
				this.matchCase = fDialog.MatchCase;
				this.findString = fDialog.FindString;

				if(DialogResult.OK == fDialog.DialogResult) 
				{
					// A new search always starts from the beginning of the text, not from the
					// caret.
					FindText(0);
				}
				
				toolStripStatusLabelMain.Text = "Done";
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The find failed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The find failed";
			}		
		}

		/// <summary>
		/// Handle the Help -> Help menu item
		/// </summary>
		private void menuItemHelpHelp_Click(object sender, System.EventArgs e)
		{
			// Try to perform the action
			try 
			{
				// Build up the Help file full path
				string strHelpLocation = System.IO.Directory.GetCurrentDirectory();

				strHelpLocation = strHelpLocation + "\\Show Strings Help.chm";

				// Ensure the help file exists, if not tell the user
				if(System.IO.File.Exists(strHelpLocation) == true)
				{
					toolStripStatusLabelMain.Text = "Starting help...";

					// Launch the HTML help, this file is associated to the HTML help program so
					// explorer can do this
					System.Diagnostics.Process.Start(strHelpLocation);
				}
				else 
				{
					toolStripStatusLabelMain.Text = "Could not locate help file";
				}
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x)
			{
				Console.Write("The Help could not be accessed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The help could not be accessed";
			}
		}

		/// <summary>
		/// Handle the Help -> About
		/// </summary>
		private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
		{
			// Try to perform the action
			try 
			{
				// Show the about box as a modal dialog
				AboutBox aboutBoxRef = new AboutBox();
				toolStripStatusLabelMain.Text = "Starting About...";

				aboutBoxRef.ShowDialog();
				toolStripStatusLabelMain.Text = "";
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The about box could not be loaded: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The about information could not be accessed";
			}
		}

		/// <summary>
		/// Handle the Help -> Register 
		/// </summary>
		private void menuItemHelpRegister_Click(object sender, System.EventArgs e)
		{
			// Try to perform the action
			try 
			{
				Process.Start( @"http://www.softwarevendor.example/support/registershowstrings.html");
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The web site could not be accessed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The web site could not be accessed";
			}
		}
		
		/// <summary>
		/// Handle the Help -> Support 
		/// </summary>
		private void menuItemHelpSupport_Click(object sender, System.EventArgs e)
		{
			// Try to perform the action
			try 
			{
				Process.Start( @"http://www.softwarevendor.example");
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The web site could not be accessed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The web site could not be accessed";
			}	
		}

		/// <summary>
		/// Handle the File -> Exit 
		/// </summary>
		private void menuItemFileExit_Click(object sender, System.EventArgs e)
		{
			// Just shut down, system is supposed to call the shut down routine to kill off this
			// process correctly
			this.Close();
		}

		/// <summary>
		/// Handle the Edit -> Select All
		/// </summary>
		private void menuItemEditSelectAll_Click(object sender, EventArgs e)
		{
			try 
			{
				this.textBoxMain.SelectAll(); 
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The select all could not be achieved: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The select failed";
			}
		}

		/// <summary>
		/// Handle the View -> Remove Spaces
		/// </summary>
		private void menuItemViewRemoveSpaces_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Toggle the on/off state, the trick here is that when its on we swap to an alternate
				// non-compressed version of the data we already have
				if(menuItemViewRemoveSpaces.Checked) 
				{
					// Grab back the uncompressed version of the data
					this.textBoxMain.Text = this.textData;
					// Uncheck the menu
					menuItemViewRemoveSpaces.Checked = false;
				}
				else 
				{
					// Check if the textDataCompressed variable needs to be updated
					if(!this.compressedValid) 
					{
						// Compress the repeating spaces down to just one space
						this.textDataCompressed = System.Text.RegularExpressions.Regex.Replace(this.textData," +"," ");
						this.compressedValid = true;
					}

					// Grant access to the compressed version
					this.textBoxMain.Text = this.textDataCompressed;
					// Visual cue to the user that they are in compress mode
					menuItemViewRemoveSpaces.Checked = true;
				}
			}
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The conversion could not be achieved: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The removal of spaces failed";
			}	
		}

		#region Support Functions

		/// <summary>
		/// Handle drag and dropping files from Explorer and other tools
		/// </summary>
		private void MainForm_DragDrop(object sender, DragEventArgs drgevent)
		{
			// Get the dropped data, it should be a file
			string [] fileList = (string [])drgevent.Data.GetData(DataFormats.FileDrop);

			try 
			{
				// Only the first of several dropped files is loaded.
				LoadFile(fileList[0]);
			} 
			// Catch errors, throw up a helpful message and adjust the status line
			catch(System.Exception x) 
			{
				Console.Write("The dropped file not be accessed: ");
				Console.WriteLine(x.Message);
				toolStripStatusLabelMain.Text = "The dropped file could not be accessed";
			}
		}

		/// <summary>
		/// The drag enter event is used to deterime if a drop event will be allowed
		/// </summary>
		private void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are allowed
			try 
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) 
				{
					// File detected, so a drop event is allowed
					e.Effect = DragDropEffects.All;
				}
			} 
			catch (Exception x) 
			{
				Console.WriteLine("Drag Enter Exception: " + x);
			}
		}

		/// <summary>
		/// This method uses the background worker thread to start the file loading procress
		/// </summary>
		private void LoadFile(string fname)
		{
			try 
			{
				// This is being re-instantiated so we can show the live debug data each time a
				// file is loaded for the users information; the previous one is done with, so free it
				lf.Dispose();
				lf = new LoadFile();

				// Update status lines
				toolStripStatusLabelMain.Text = "File Loading...";
				toolStripStatusLabelStatus.Text = "Working";

				// Preform some tests
				if(System.IO.File.Exists(fname) == true) 
				{
					// Test the size, if its too big, then warn the user
					System.IO.FileInfo fInfo = new System.IO.FileInfo(fname);

					// This is greater then 3Mb
					if(fInfo.Length > 3 * Math.Pow(2,20))
					{
						DialogResult result;
						// Ask the user whether to continue loading the large file
						result = MessageBox.Show("This is a large file."
							+ "\r\n\r\nShow Strings supports files upto 2GB in length. However, performance will be begin "
							+ "to degrade as file size increases."
							+ "\r\n\r\n"
							+ "Do you want to continue loading this file?", 
							"Large File Detected",
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button2);

						// User didn't play ball, so abort
						if(result == DialogResult.Cancel) 
						{
							// Update the user
							toolStripStatusLabelMain.Text = "Load Cancelled";
							toolStripStatusLabelStatus.Text = "Ready";

							return;
						}
					}
					// Less then 2GB
					if(fInfo.Length < Math.Pow(2,31))
					{
						// Pass the file name to the worker thread so it can be loaded
						this.worker.RunWorkerAsync(fname);

						// This will wait for the worker thread to update the load dialog
						if(DialogResult.Abort == lf.ShowDialog()) 
						{
							// We shouldn't need to cancel async until the user aborts the load, it is hugely
							// wasteful of resources
							this.worker.CancelAsync();
						}
					}
					else
					{
						toolStripStatusLabelMain.Text = "The file is too large to load";
						toolStripStatusLabelStatus.Text = "Ready";
					}
				}
			} 
			catch(Exception x) 
			{
				Console.WriteLine("Load File Exception: " + x);
			} 
			finally 
			{
				// Bit messy, but we can't control duration of the file load
				GC.Collect();
			}
		}

		/// <summary>
		/// Handle all text finding here, its a little convoluted to adjust for the multiple start required by
		/// find again
		/// </summary>
		private void FindText(int start) 
		{
			// Handle excpetions
			try 
			{
				// Default function mode is ignore case, the default enum wasn't working
				// so declare value then peturb it
				StringComparison compare = StringComparison.InvariantCultureIgnoreCase;

				// Use the match case button
				if(this.matchCase) 
				{
					// Match case mode
					compare = StringComparison.InvariantCulture;
				}
				else 
				{
					// Ignore case mode
					compare = StringComparison.InvariantCultureIgnoreCase;
				}

				// The count is the text length minus start, so start must lie between zero and the
				// length; a value past the end throws and is caught below, leaving the find label
				// unchanged.
				this.curPos = textBoxMain.Text.IndexOf(this.findString, start, textBoxMain.Text.Length - start, compare);

				// Something was found
				if(this.curPos != -1) 
				{
					textBoxMain.SelectionStart = curPos;
					textBoxMain.SelectionLength = findString.Length;

					// Scroll the text area and set the focus to the located text
					textBoxMain.ScrollToCaret();

					toolStripStatusLabelFind.Text = "Text found";
				}
				else 
				{
					toolStripStatusLabelFind.Text = "No text found";
				}

				// Find updates / maniplultes the selected text object, so we need to refresh the cursor location
				UpdateLocation();
			}
			catch(Exception x) 
			{
				Console.WriteLine("Find Text Exception: " + x);
			}
		}

		/// <summary>
		/// Update the text cursor location
		/// </summary>
		private void UpdateLocation() 
		{
			toolStripStatusLabelLoc.Text = textBoxMain.SelectionStart.ToString();
		}
		#endregion


		#region Worker Thread
		/// <summary>
		/// Handle the file load work in a background thread to update the GUI correctly and keep
		/// Windows from crashing and dieing
		/// </summary>
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			DateTime startTime = DateTime.Now;

			try 
			{
				// Pass the name of the file we are working on to something more permenant
				this.filename = e.Argument.ToString();

				// The work starts here in the slave method so the thread can be killed when it needs to be
				worker_slave(e);
			}
			finally 
			{
				// DateTime subtraction yields a TimeSpan, so this prints hours, minutes and
				// seconds rather than a plain seconds count.
				System.Console.WriteLine("Load took: " + (DateTime.Now - startTime) + " seconds");
			}
		}

		/// <summary>
		/// Reads the file and hands back the data loaded; a read failure goes on to the completed handler as its Error
		/// </summary>
		private void worker_slave(DoWorkEventArgs e)
		{
			// Jump out of the file load when this occurs
			try 
			{
				// Number of bytes between progress reports
				int bytesPerReport;
				// Each byte loaded from the file
				byte byteLoaded; 
				// Open the file for reading
				FileStream fileReader = new FileStream(this.filename, FileMode.Open, FileAccess.Read);
				
				using(BinaryReader binReader = new BinaryReader(fileReader)) 
				{
					// Read the file
					this.dataSet = new byte[fileReader.Length];

					// Progress first
					bytesPerReport = (int)fileReader.Length / 100;
					
					// Read the file contents one byte at a time and convert into the correct type,
					// this is safer approach as it allows sub-strings to be found
					for(int i = 0; i < fileReader.Length; i++)
					{
						// Load
						byteLoaded = binReader.ReadByte();
						
						// Filter the character
						if(byteLoaded >= 32 && byteLoaded <= 126) 
						{
							// These characters are acceptable and can be added to the string
							this.dataSet[i] = byteLoaded;
						}
						else
						{
							// Other special Ansi characters replaced with a space (not zero length) so all spaces are
							// accounted for in the string offsets
							this.dataSet[i] = 32;
						}

						// Report progress to the user every 1%
						if(fileReader.Length > 100 && i % bytesPerReport == 0)
						{
							// The percentage value is ignored; each report simply advances the
							// load dialog one step, so about a hundred reports are sent per load.
							worker.ReportProgress(1);
						}

						// Handle aborting the worker thread, need to leave it within two seconds
						// of the abort request or the OS might start to kill everything
						if(worker.CancellationPending == true)
						{
							// No data is returned incase the abort causes an exeception
							e.Cancel = true;
							// Break out of the load function
							break;
						}
					}
				}
			} 
			catch(System.Exception x) 
			{
				Console.Write("The file could not be read: ");
				Console.WriteLine(x.Message);
				throw;
			}
			// This will be run if the cancle pending or the loop completes in an orderly manner
			finally 
			{
				// Return the result as ASCII text
				e.Result = System.Text.Encoding.ASCII.GetString(this.dataSet);
			}
		}

		/// <summary>
		/// Method to get information back from the background thread, to update the progress bar
		/// </summary>
		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Update the load dialog to show progress
			lf.Next();
		}

		/// <summary>
		/// Method to conclude the background worker thread has finished
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// There was an error
			if(e.Error != null) 
			{
				// An error or a cancel leaves the text box and title showing the previous file.
				toolStripStatusLabelMain.Text = "An unknown load error occured";
				toolStripStatusLabelStatus.Text = "Ready";
				// Close the dialog, which ends its ShowDialog in LoadFile
				lf.Close();
			}
			// The user aborted
			else if(e.Cancelled == true)
			{
				toolStripStatusLabelMain.Text = "File Load Aborted";
				toolStripStatusLabelStatus.Text = "Ready";
			} 
			else 
			{
				// Patience
				try 
				{
					// Things known to take a while
					this.Cursor = Cursors.WaitCursor;
				
					// Reset all the things that need to be reset
					menuItemViewRemoveSpaces.Checked = false;
					// The compressed copy belongs to the previous file, so it must be rebuilt on
					// the next Remove Spaces.
					this.compressedValid = false;

					// Close the dialog, which ends its ShowDialog in LoadFile
					lf.Close();

					toolStripStatusLabelMain.Text = "Rendering...";
					
					// Hold onto you hat
					GC.Collect();
					// and back again
					Application.DoEvents();

					// Clear out the text to save memory
					textBoxMain.Clear(); 

					// Update the data, this is the whole point of the function
					textBoxMain.Text = this.textData = e.Result.ToString();

					// Set home
					textBoxMain.SelectionStart = 0;
					textBoxMain.SelectionLength = 0;

					// Update the window titlebar					
					this.Text = AppName + " - " + System.IO.Path.GetFileName(filename);
					
					toolStripStatusLabelMain.Text = "File Loaded";
				}
				catch(Exception x) 
				{
					Console.WriteLine("Worker Complete Excetion: " + x);
					toolStripStatusLabelMain.Text = "An exception occured and the file did not load correctly";
				}
				finally 
				{
					// Lets be nice now
					this.Cursor = Cursors.Default;
					toolStripStatusLabelStatus.Text = "Ready";
				}
			}

			GC.Collect();
		}

		#endregion
	}
}
