/*
 * A fixed-size window with one button that opens the Mail dialog modally, owned by this window and
 * disposed when it closes. Both construction and disposal release the base form even when a step
 * throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UrlMailReciever
{
	/// <summary>
	/// The main window that the terms screen opens. It opens the server settings dialog.
	/// </summary>
	public class Main : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonMail;

		private System.ComponentModel.Container components = null;

		public Main()
		{
			// This stays true if InitializeComponent throws, so the finally block disposes the
			// half-built form before the exception leaves the constructor.
			bool bNotDone = true;
			try
			{
				this.InitializeComponent();
				bNotDone = false;
			}
			finally
			{
				if (bNotDone)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			this.buttonMail = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonMail
			// 
			this.buttonMail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.buttonMail.Location = new System.Drawing.Point(15, 15);
			this.buttonMail.Name = "buttonMail";
			this.buttonMail.Size = new System.Drawing.Size(120, 25);
			this.buttonMail.TabIndex = 0;
			this.buttonMail.Text = "サーバー設定";
			this.buttonMail.UseVisualStyleBackColor = false;
			this.buttonMail.Click += new System.EventHandler(this.buttonMail_Click);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(394, 55);
			this.Controls.Add(this.buttonMail);
			this.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Main";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "UrlMailReciever";
			this.ResumeLayout(false);

		}

		private void buttonMail_Click(object sender, EventArgs e)
		{
			using( Mail zMail = new Mail() ){ zMail.ShowDialog(this); }
		}

		protected override void Dispose( bool bIsDisposing )
		{
			if( bIsDisposing )
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					// This sits in a finally block, so the base form is released even when
					// disposing the components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

	}
}
