using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace UrlMailReciever
{
	public class UrlMailRecieverIni : System.Windows.Forms.Form
	{
		private Button zButtonCancel;
		private Button buttonOk;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
        private System.ComponentModel.Container components;
		public UrlMailRecieverIni()
		{
			bool initialized = false;
			try
			{
				// WindowsフォームデザイナでサポートされるInitializeComponent呼出し
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				// If InitializeComponent throws partway, the form is disposed here before the
				// exception leaves the constructor, since the caller never receives it.
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		//コンポーネントの一覧をクリーンアップする
		private void DisposeComponents()
		{
            if (components != null)
            {
                components.Dispose();
            }
		}
		//フォーム自身のDisposeを行いコンポーネントの一覧をクリーンアップする
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					// Runs in finally so the form is still disposed when disposing the component
					// container throws.
					base.Dispose(true);		//基本クラスを呼び出してフォームをクリーンアップする
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private void InitializeComponent()
		{
			zButtonCancel = new Button();
			buttonOk = new Button();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			label7 = new Label();
			SuspendLayout();
			zButtonCancel.BackColor = Color.FromArgb(224, 224, 224);
			zButtonCancel.Location = new Point(14, 201);
			zButtonCancel.Name = "zButtonCancel";
			zButtonCancel.Size = new Size(189, 25);
			zButtonCancel.TabIndex = 0;
			zButtonCancel.Text = "承諾しない（ソフトウェア終了）";
			zButtonCancel.UseVisualStyleBackColor = false;
			zButtonCancel.Click += new EventHandler(zButtonCancel_Click);
			buttonOk.BackColor = Color.FromArgb(224, 224, 224);
			buttonOk.Location = new Point(230, 201);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(265, 25);
			buttonOk.TabIndex = 1;
			buttonOk.Text = "利用者責任を承諾し、ソフトウェアを利用する";
			buttonOk.UseVisualStyleBackColor = false;
			buttonOk.Click += new EventHandler(buttonOk_Click);
			label1.AutoSize = true;
			label1.Location = new Point(156, 19);
			label1.Name = "label1";
			label1.Size = new Size(197, 13);
			label1.TabIndex = 2;
			label1.Text = "～　UrlMailReciever　利用規約　～";
			label2.AutoSize = true;
			label2.ForeColor = Color.Red;
			label2.Location = new Point(12, 53);
			label2.Name = "label2";
			label2.Size = new Size(485, 13);
			label2.TabIndex = 3;
			label2.Text = "UrlMailRecieverは、URLを含んだメールを受信し、サイト表示を補助するソフトウェアです。";
			label3.AutoSize = true;
			label3.ForeColor = Color.Red;
			label3.Location = new Point(16, 75);
			label3.Name = "label3";
			label3.Size = new Size(476, 13);
			label3.TabIndex = 4;
			label3.Text = "自動的にクリックする機能は有しませんし、その様な機能を持ったソフトウェアとの併用は";
			label4.AutoSize = true;
			label4.ForeColor = Color.Red;
			label4.Location = new Point(10, 97);
			label4.Name = "label4";
			label4.Size = new Size(488, 13);
			label4.TabIndex = 5;
			label4.Text = "固くお断りします。このソフトウェアを使って発生したいかなる直接的あるいは間接的な損害";
			label5.AutoSize = true;
			label5.ForeColor = Color.Red;
			label5.Location = new Point(10, 119);
			label5.Name = "label5";
			label5.Size = new Size(489, 13);
			label5.TabIndex = 6;
			label5.Text = "についても、当ソフトウェアの開発者はその賠償の責任を持ちません。利用における全ての";
			label6.AutoSize = true;
			label6.ForeColor = Color.Red;
			label6.Location = new Point(12, 141);
			label6.Name = "label6";
			label6.Size = new Size(484, 13);
			label6.TabIndex = 7;
			label6.Text = "責任を利用者ご自身で負う事を承諾する事を利用の条件とします。承諾されない場合には";
			label7.AutoSize = true;
			label7.ForeColor = Color.Red;
			label7.Location = new Point(54, 163);
			label7.Name = "label7";
			label7.Size = new Size(400, 13);
			label7.TabIndex = 8;
			label7.Text = "今すぐ、【承諾しない（ソフトウェア終了】を押して利用を中止してください。";
			AutoScaleDimensions = new SizeF(7F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(255, 224, 192);
			ClientSize = new Size(514, 240);
			ControlBox = false;
			Controls.Add(label7);
			Controls.Add(label6);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(buttonOk);
			Controls.Add(zButtonCancel);
			Font = new Font("ＭＳ Ｐ明朝", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			ForeColor = Color.Black;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "UrlMailRecieverIni";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "利用規約";
			ResumeLayout(false);
			PerformLayout();
		}
		private void zButtonCancel_Click(object sender, EventArgs e)
		{
			// The form has no control box, so this button is the only shown way to close it.
			Close();
		}
		//メイン画面の表示
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Shown modally with this form as owner, so the terms form stays open but blocked
			// until the main window closes; the main window is then disposed, and Close ends this form.
			using( Main zMain = new Main() ){ zMain.ShowDialog(this); }
			//利用規約画面のクローズ
			Close();
		}
	}
}
