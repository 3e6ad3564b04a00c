using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The settings files are written in the working folder, which all tests share.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace UrlMailReciever.Tests
{
	/// <summary>
	/// Each test runs in a fresh temporary working folder, where the program writes its XML files.
	/// </summary>
	public abstract class InTempFolder : IDisposable
	{
		private readonly string zOldFolder = Environment.CurrentDirectory;

		protected InTempFolder()
		{
			string zFolder = Path.Combine( Path.GetTempPath() , Path.GetRandomFileName() );
			Directory.CreateDirectory( zFolder );
			Environment.CurrentDirectory = zFolder;
		}

		public void Dispose()
		{
			string zFolder = Environment.CurrentDirectory;
			Environment.CurrentDirectory = this.zOldFolder;
			Directory.Delete( zFolder , true );
		}

		/// <summary>
		/// Runs zAction on the next visible form of type T, from a timer of the modal loop that
		/// shows it. zAction must close the form.
		/// </summary>
		protected static void WhenShown<T>( Action<T> zAction ) where T : Form
		{
			Timer zTimer = new Timer();
			zTimer.Interval = 50;
			zTimer.Tick += delegate {
				foreach( Form zForm in Application.OpenForms ){
					if( zForm is T && zForm.Visible ){
						zTimer.Dispose();
						zAction( (T)zForm );
						return;
					}
				}
			};
			zTimer.Start();
		}

		protected static void Click( Form zForm , string zName )
		{
			((Button)zForm.Controls.Find( zName , true )[0]).PerformClick();
		}

		protected static TextBox Box( Form zForm , string zName )
		{
			return (TextBox)zForm.Controls.Find( zName , true )[0];
		}
	}
}
