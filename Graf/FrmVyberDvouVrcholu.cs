/*
 * Modal dialog for choosing two distinct vertices of a graph. The constructor sets the three
 * captions and fills both combo boxes with every vertex the graph enumerates, displayed by their
 * Nazev property. When the dialog closes with any result other than Cancel, OnFormClosing keeps it
 * open while either box is empty or both hold the same vertex. OnFormClosed then copies the two
 * selections into the public properties, so callers read them after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObycejnyGraf;

namespace Graf
{
    public class FrmVyberDvouVrcholu : Form
    {
		private Label lbl_PopisV1;
		private Label lbl_PopisV2;
		private Label lbl_Popis;
		private Button btnOK;
		private Button btnStorno;
		private ComboBox cbV1;
		private ComboBox cbV2;

        private GVrchol prvniVrchol;
        private GVrchol druhyVrchol;

		public FrmVyberDvouVrcholu(GGraf graf, string popisekHlavni, string popisekV1, string popisekV2)
        {
            InitializeComponent();

            this.lbl_Popis.Text = popisekHlavni;
            this.lbl_PopisV1.Text = popisekV1;
            this.lbl_PopisV2.Text = popisekV2;

            foreach (var v in graf)
            {
                // The same vertex object goes into both lists, which lets OnFormClosing detect an
                // identical choice by reference.
                cbV1.Items.Add(v);
                cbV2.Items.Add(v);
            }

            cbV1.DisplayMember = "Nazev";
            cbV2.DisplayMember = "Nazev";
        }

        public GVrchol PrvniIncidencniVrchol
        {
            get { return this.prvniVrchol; }
            private set { this.prvniVrchol = value; }
        }

        public GVrchol DruhyIncidencniVrchol
        {
            get { return this.druhyVrchol; }
            private set { this.druhyVrchol = value; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Storno skips validation, and an already cancelled close needs no second message.
            if (DialogResult == DialogResult.Cancel || e.Cancel)
                return;
            
            if (this.cbV1.SelectedIndex == -1 || this.cbV2.SelectedIndex == -1)
            {
                MessageBox.Show("Některý z vrcholů není vybraný", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Cancelling the close leaves the dialog open so the user can correct the choice.
                e.Cancel = true;
            }
            else if (Object.ReferenceEquals(this.cbV1.SelectedItem, this.cbV2.SelectedItem))
            {
                MessageBox.Show("Graf nepodporuje smyčky", "Chyba aplikace", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // After Storno the properties are not assigned, so a new dialog leaves them null.
            if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
            {
                this.PrvniIncidencniVrchol = this.cbV1.SelectedItem as GVrchol;
                this.DruhyIncidencniVrchol = this.cbV2.SelectedItem as GVrchol;
            }
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.cbV1 = new System.Windows.Forms.ComboBox();
			this.cbV2 = new System.Windows.Forms.ComboBox();
			this.lbl_PopisV1 = new System.Windows.Forms.Label();
			this.lbl_PopisV2 = new System.Windows.Forms.Label();
			this.lbl_Popis = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.cbV1.FormattingEnabled = true;
			this.cbV1.Location = new System.Drawing.Point(147, 70);
			this.cbV1.Name = "cbV1";
			this.cbV1.Size = new System.Drawing.Size(121, 21);
			this.cbV1.Sorted = true;
			this.cbV1.TabIndex = 1;

			this.cbV2.FormattingEnabled = true;
			this.cbV2.Location = new System.Drawing.Point(147, 97);
			this.cbV2.Name = "cbV2";
			this.cbV2.Size = new System.Drawing.Size(121, 21);
			this.cbV2.Sorted = true;
			this.cbV2.TabIndex = 3;
			// 
			// lbl_PopisV1
			// 
			this.lbl_PopisV1.AutoSize = true;
			this.lbl_PopisV1.Location = new System.Drawing.Point(12, 73);
			this.lbl_PopisV1.Name = "lbl_PopisV1";
			this.lbl_PopisV1.Size = new System.Drawing.Size(35, 13);
			this.lbl_PopisV1.TabIndex = 0;
			this.lbl_PopisV1.Text = "label1";
			// 
			// lbl_PopisV2
			// 
			this.lbl_PopisV2.AutoSize = true;
			this.lbl_PopisV2.Location = new System.Drawing.Point(12, 100);
			this.lbl_PopisV2.Name = "lbl_PopisV2";
			this.lbl_PopisV2.Size = new System.Drawing.Size(35, 13);
			this.lbl_PopisV2.TabIndex = 2;
			this.lbl_PopisV2.Text = "label2";
			// 
			// lbl_Popis
			// 
			this.lbl_Popis.AutoSize = true;
			this.lbl_Popis.Location = new System.Drawing.Point(12, 9);
			this.lbl_Popis.Name = "lbl_Popis";
			this.lbl_Popis.Size = new System.Drawing.Size(35, 13);
			this.lbl_Popis.TabIndex = 6;
			this.lbl_Popis.Text = "label3";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(93, 150);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "&Potvrdit";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnStorno
			// 
			this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnStorno.Location = new System.Drawing.Point(93, 179);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(100, 23);
			this.btnStorno.TabIndex = 5;
			this.btnStorno.Text = "&Storno";
			this.btnStorno.UseVisualStyleBackColor = true;
			// 
			// frmVyberDvouVrcholu
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnStorno;
			this.ClientSize = new System.Drawing.Size(284, 210);
			this.ControlBox = false;
			this.Controls.Add(this.btnStorno);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lbl_Popis);
			this.Controls.Add(this.lbl_PopisV2);
			this.Controls.Add(this.lbl_PopisV1);
			this.Controls.Add(this.cbV2);
			this.Controls.Add(this.cbV1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmVyberDvouVrcholu";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Výběr vrcholů";
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        private IContainer components = null;
		#endregion
	}
}
