namespace SubMixer
{
    partial class frmMain
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.frameLeft = new SubMixer.frameSub();
            this.chkLockScroll = new System.Windows.Forms.CheckBox();
            this.btnSyncToLeft = new System.Windows.Forms.Button();
            this.btnSyncToRigth = new System.Windows.Forms.Button();
            this.teLockOffset = new System.Windows.Forms.NumericUpDown();
            this.chkLockSelection = new System.Windows.Forms.CheckBox();
            this.btnInsertToLeft = new System.Windows.Forms.Button();
            this.btnInsertToRigth = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnTimeToLeft = new System.Windows.Forms.Button();
            this.btnTimeToRigth = new System.Windows.Forms.Button();
            this.frameRigth = new SubMixer.frameSub();
            this.btnTextToLeft = new System.Windows.Forms.Button();
            this.btnTextToRigth = new System.Windows.Forms.Button();
            this.ToolTipInstance = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teLockOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.frameLeft);
            this.ToolTipInstance.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.chkLockScroll);
            this.splitContainer1.Panel2.Controls.Add(this.btnSyncToLeft);
            this.splitContainer1.Panel2.Controls.Add(this.btnSyncToRigth);
            this.splitContainer1.Panel2.Controls.Add(this.teLockOffset);
            this.splitContainer1.Panel2.Controls.Add(this.chkLockSelection);
            this.splitContainer1.Panel2.Controls.Add(this.btnInsertToLeft);
            this.splitContainer1.Panel2.Controls.Add(this.btnInsertToRigth);
            this.splitContainer1.Panel2.Controls.Add(this.btnAbout);
            this.splitContainer1.Panel2.Controls.Add(this.btnTimeToLeft);
            this.splitContainer1.Panel2.Controls.Add(this.btnTimeToRigth);
            this.splitContainer1.Panel2.Controls.Add(this.frameRigth);
            this.splitContainer1.Panel2.Controls.Add(this.btnTextToLeft);
            this.splitContainer1.Panel2.Controls.Add(this.btnTextToRigth);
            this.ToolTipInstance.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.ToolTipInstance.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // frameLeft
            // 
            resources.ApplyResources(this.frameLeft, "frameLeft");
            this.frameLeft.Name = "frameLeft";
            this.ToolTipInstance.SetToolTip(this.frameLeft, resources.GetString("frameLeft.ToolTip"));
            this.frameLeft.OnSelectChanges += new SubMixer.frameSub.SelectChanges(this.frameLeft_OnSelectChanges);
            this.frameLeft.OnDialogAdded += new SubMixer.frameSub.DialogDelegate(this.frameLeft_OnAddDialog);
            this.frameLeft.OnDialogChanged += new SubMixer.frameSub.DialogDelegate(this.frameLeft_OnAddDialog);
            this.frameLeft.OnAssign += new SubMixer.frameSub.AssignDelegate(this.frameLeft_OnAssign);
            this.frameLeft.Enter += new System.EventHandler(this.frame_Enter);
            // 
            // chkLockScroll
            // 
            resources.ApplyResources(this.chkLockScroll, "chkLockScroll");
            this.chkLockScroll.Name = "chkLockScroll";
            this.ToolTipInstance.SetToolTip(this.chkLockScroll, resources.GetString("chkLockScroll.ToolTip"));
            this.chkLockScroll.UseVisualStyleBackColor = true;
            // 
            // btnSyncToLeft
            // 
            resources.ApplyResources(this.btnSyncToLeft, "btnSyncToLeft");
            this.btnSyncToLeft.Name = "btnSyncToLeft";
            this.ToolTipInstance.SetToolTip(this.btnSyncToLeft, resources.GetString("btnSyncToLeft.ToolTip"));
            this.btnSyncToLeft.UseVisualStyleBackColor = true;
            this.btnSyncToLeft.Click += new System.EventHandler(this.btnSyncToLeft_Click);
            // 
            // btnSyncToRigth
            // 
            resources.ApplyResources(this.btnSyncToRigth, "btnSyncToRigth");
            this.btnSyncToRigth.Name = "btnSyncToRigth";
            this.ToolTipInstance.SetToolTip(this.btnSyncToRigth, resources.GetString("btnSyncToRigth.ToolTip"));
            this.btnSyncToRigth.UseVisualStyleBackColor = true;
            this.btnSyncToRigth.Click += new System.EventHandler(this.btnSyncToRigth_Click);
            // 
            // teLockOffset
            // 
            resources.ApplyResources(this.teLockOffset, "teLockOffset");
            this.teLockOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.teLockOffset.Name = "teLockOffset";
            this.ToolTipInstance.SetToolTip(this.teLockOffset, resources.GetString("teLockOffset.ToolTip"));
            this.teLockOffset.ValueChanged += new System.EventHandler(this.teLockOffset_ValueChanged);
            // 
            // chkLockSelection
            // 
            resources.ApplyResources(this.chkLockSelection, "chkLockSelection");
            this.chkLockSelection.Name = "chkLockSelection";
            this.ToolTipInstance.SetToolTip(this.chkLockSelection, resources.GetString("chkLockSelection.ToolTip"));
            this.chkLockSelection.UseVisualStyleBackColor = true;
            // 
            // btnInsertToLeft
            // 
            resources.ApplyResources(this.btnInsertToLeft, "btnInsertToLeft");
            this.btnInsertToLeft.Name = "btnInsertToLeft";
            this.ToolTipInstance.SetToolTip(this.btnInsertToLeft, resources.GetString("btnInsertToLeft.ToolTip"));
            this.btnInsertToLeft.UseVisualStyleBackColor = true;
            this.btnInsertToLeft.Click += new System.EventHandler(this.btnInsertToLeft_Click);
            // 
            // btnInsertToRigth
            // 
            resources.ApplyResources(this.btnInsertToRigth, "btnInsertToRigth");
            this.btnInsertToRigth.Name = "btnInsertToRigth";
            this.ToolTipInstance.SetToolTip(this.btnInsertToRigth, resources.GetString("btnInsertToRigth.ToolTip"));
            this.btnInsertToRigth.UseVisualStyleBackColor = true;
            this.btnInsertToRigth.Click += new System.EventHandler(this.btnInsertToRigth_Click);
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.Name = "btnAbout";
            this.ToolTipInstance.SetToolTip(this.btnAbout, resources.GetString("btnAbout.ToolTip"));
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnTimeToLeft
            // 
            resources.ApplyResources(this.btnTimeToLeft, "btnTimeToLeft");
            this.btnTimeToLeft.Name = "btnTimeToLeft";
            this.ToolTipInstance.SetToolTip(this.btnTimeToLeft, resources.GetString("btnTimeToLeft.ToolTip"));
            this.btnTimeToLeft.UseVisualStyleBackColor = true;
            this.btnTimeToLeft.Click += new System.EventHandler(this.btnTimeToLeft_Click);
            // 
            // btnTimeToRigth
            // 
            resources.ApplyResources(this.btnTimeToRigth, "btnTimeToRigth");
            this.btnTimeToRigth.Name = "btnTimeToRigth";
            this.ToolTipInstance.SetToolTip(this.btnTimeToRigth, resources.GetString("btnTimeToRigth.ToolTip"));
            this.btnTimeToRigth.UseVisualStyleBackColor = true;
            this.btnTimeToRigth.Click += new System.EventHandler(this.btnTimeToRigth_Click);
            // 
            // frameRigth
            // 
            resources.ApplyResources(this.frameRigth, "frameRigth");
            this.frameRigth.Name = "frameRigth";
            this.ToolTipInstance.SetToolTip(this.frameRigth, resources.GetString("frameRigth.ToolTip"));
            this.frameRigth.OnSelectChanges += new SubMixer.frameSub.SelectChanges(this.frameRigth_OnSelectChanges);
            this.frameRigth.OnDialogAdded += new SubMixer.frameSub.DialogDelegate(this.frameRigth_OnAddDialog);
            this.frameRigth.OnDialogChanged += new SubMixer.frameSub.DialogDelegate(this.frameRigth_OnAddDialog);
            this.frameRigth.OnAssign += new SubMixer.frameSub.AssignDelegate(this.frameRigth_OnAssign);
            this.frameRigth.Enter += new System.EventHandler(this.frame_Enter);
            // 
            // btnTextToLeft
            // 
            resources.ApplyResources(this.btnTextToLeft, "btnTextToLeft");
            this.btnTextToLeft.Name = "btnTextToLeft";
            this.ToolTipInstance.SetToolTip(this.btnTextToLeft, resources.GetString("btnTextToLeft.ToolTip"));
            this.btnTextToLeft.UseVisualStyleBackColor = true;
            this.btnTextToLeft.Click += new System.EventHandler(this.btnTextToLeft_Click);
            // 
            // btnTextToRigth
            // 
            resources.ApplyResources(this.btnTextToRigth, "btnTextToRigth");
            this.btnTextToRigth.Name = "btnTextToRigth";
            this.ToolTipInstance.SetToolTip(this.btnTextToRigth, resources.GetString("btnTextToRigth.ToolTip"));
            this.btnTextToRigth.UseVisualStyleBackColor = true;
            this.btnTextToRigth.Click += new System.EventHandler(this.btnTextToRigth_Click);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmMain";
            this.ToolTipInstance.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teLockOffset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private frameSub frameLeft;
        private frameSub frameRigth;
        private System.Windows.Forms.Button btnTextToLeft;
        private System.Windows.Forms.Button btnTextToRigth;
        private System.Windows.Forms.Button btnTimeToLeft;
        private System.Windows.Forms.Button btnTimeToRigth;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnInsertToLeft;
        private System.Windows.Forms.Button btnInsertToRigth;
        private System.Windows.Forms.NumericUpDown teLockOffset;
        private System.Windows.Forms.CheckBox chkLockSelection;
        private System.Windows.Forms.ToolTip ToolTipInstance;
        private System.Windows.Forms.Button btnSyncToLeft;
        private System.Windows.Forms.Button btnSyncToRigth;
        private System.Windows.Forms.CheckBox chkLockScroll;
    }
}
