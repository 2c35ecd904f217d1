using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using static ObvaRo.Manager;
using RendaLia;
using EvvaRio.Forms.Download;
using static EvvaRio.Global;
using EvvaRio.Tools;
using Jacksonsoft;
using System;
using System.Windows.Forms;

namespace EvvaRio.Forms.Wizard.Panel
{
    partial class PageCompiler
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.btBuild = new MetroFramework.Controls.MetroButton();
            this.btRebuild = new MetroFramework.Controls.MetroButton();
            this.gridModules1 = new EvvaRio.CustomControls.GridView.GridModules();
            this.btDownload = new MetroFramework.Controls.MetroButton();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.Controls.Add(this.btBuild, 1, 0);
            this.tlpMain.Controls.Add(this.btRebuild, 0, 0);
            this.tlpMain.Controls.Add(this.gridModules1, 0, 1);
            this.tlpMain.Controls.Add(this.btDownload, 2, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(300, 300);
            this.tlpMain.TabIndex = 0;
            // 
            // btBuild
            // 
            this.btBuild.BackgroundImage = global::EvvaRio.Properties.Resources.Build_50;
            this.btBuild.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btBuild.BackgroundImageInverted = false;
            this.btBuild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btBuild.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btBuild.BackgroundImageZoom = 100;
            this.btBuild.Dock = System.Windows.Forms.DockStyle.Top;
            this.btBuild.Location = new System.Drawing.Point(100, 3);
            this.btBuild.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btBuild.Name = "btBuild";
            this.btBuild.Size = new System.Drawing.Size(98, 30);
            this.btBuild.TabIndex = 1;
            this.btBuild.Text = "Build";
            this.btBuild.UseSelectable = true;
            this.btBuild.Click += new System.EventHandler(this.btBuild_Click);
            // 
            // btRebuild
            // 
            this.btRebuild.BackgroundImage = global::EvvaRio.Properties.Resources.Rebuild_48;
            this.btRebuild.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btRebuild.BackgroundImageInverted = false;
            this.btRebuild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRebuild.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btRebuild.BackgroundImageZoom = 100;
            this.btRebuild.Dock = System.Windows.Forms.DockStyle.Top;
            this.btRebuild.Location = new System.Drawing.Point(0, 3);
            this.btRebuild.Margin = new System.Windows.Forms.Padding(0, 3, 2, 3);
            this.btRebuild.Name = "btRebuild";
            this.btRebuild.Size = new System.Drawing.Size(97, 30);
            this.btRebuild.TabIndex = 0;
            this.btRebuild.Text = "Rebuild";
            this.btRebuild.UseSelectable = true;
            this.btRebuild.Click += new System.EventHandler(this.btRebuild_Click);
            // 
            // gridModules1
            // 
            this.gridModules1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.gridModules1, 3);
            this.gridModules1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridModules1.Items = null;
            this.gridModules1.Location = new System.Drawing.Point(0, 36);
            this.gridModules1.LockExternalEvent = false;
            this.gridModules1.Margin = new System.Windows.Forms.Padding(0);
            this.gridModules1.Name = "gridModules1";
            this.gridModules1.Size = new System.Drawing.Size(300, 264);
            this.gridModules1.TabIndex = 4;
            this.gridModules1.UseSelectable = true;
            // 
            // btDownload
            // 
            this.btDownload.BackgroundImage = global::EvvaRio.Properties.Resources.Multiple_Inputs_50;
            this.btDownload.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDownload.BackgroundImageInverted = false;
            this.btDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDownload.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btDownload.BackgroundImageZoom = 100;
            this.btDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.btDownload.Location = new System.Drawing.Point(201, 3);
            this.btDownload.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(99, 30);
            this.btDownload.TabIndex = 2;
            this.btDownload.Text = "Download";
            this.btDownload.UseSelectable = true;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // PageCompiler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "PageCompiler";
            this.Size = new System.Drawing.Size(300, 300);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { Title, btRebuild, btBuild, btDownload };
        }

        #endregion

        private DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroButton btDownload;
        private MetroFramework.Controls.MetroButton btRebuild;
        private MetroFramework.Controls.MetroButton btBuild;
        private CustomControls.GridView.GridModules gridModules1;

    }
}
