/*
 * Lets the user set up automatic archiving for the current mail folder and stores the choice per
 * user and folder in the add-in's MailOrdner1 table. Load reads the current folder, user
 * abbreviation and data source from AddinModule.CurrentInstance. It fills cmbOrdner with the
 * user's archive folders and, if a row for user and folder already exists, restores the archive
 * folder, the field names and the delete flag. Picking an archive folder refills the field combos
 * from that archive's index fields. Apply updates, inserts or deletes the row depending on
 * chkAutoArchivieren and writes the dataset to the folder config file; it uses the fields that
 * Load sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ObroVik.MSO;
using Dralalio.DB;

namespace GalraNia
{
  /// <summary>
  /// The ProgId and fixed GUID are the COM identity of this page, so they must stay unchanged for
  /// existing registrations to keep finding it.
  /// </summary>
  [ProgId("GalraNia.OrdnerProperty")]
  [GuidAttribute("E79C5CD3-8D01-4562-B34C-606A9C375F0A")]
  public class OrdnerProperty : ObroVik.MSO.OBDELIXOlPropertyPage
  {
    ///////////////////////////////////////////////////////////////
    // Befüllt beim Start die Combo
    private Dictionary<string, string> m_dictFoderFullNames = null;

    #region private members
    private System.Windows.Forms.CheckBox chkAutoArchivieren;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panelArchiv;
    private Infragistics.Win.Misc.UltraButton ubtnSelectAro;
    /// <summary>
    /// Each item's DataValue is a key from m_dictFoderFullNames; that value is what Apply stores as
    /// ARO and what Load matches against.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOrdner;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEmpfaenger;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBetreff;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCC;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDatum;
    /// <summary>
    /// Hidden together with label3, but Apply still reads it: while hidden, the update path writes
    /// an empty ABS_MAIL unless Load's restored Text led to a selection.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAbsMail;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAbsName;
    private System.ComponentModel.Container components = null;
    #endregion


    #region private members
    private CheckBox chkDelAfterArc;
    /// <summary>
    /// User abbreviation copied from the add-in module in Load; it is the USERKUERZEL part of every
    /// filter and of new rows.
    /// </summary>
    private string sUAKUERZEL;
    /// <summary>
    /// The mail folder being configured; while it is empty, Apply writes nothing.
    /// </summary>
    private string sCurrentFolder = string.Empty;
    #endregion

    #region windows form generated code
    public OrdnerProperty()
    {
      InitializeComponent();

    }

    #region Component Designer generated code

    ///////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.chkAutoArchivieren = new System.Windows.Forms.CheckBox();
      this.button1 = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.cmbBetreff = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbCC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.chkDelAfterArc = new System.Windows.Forms.CheckBox();
      this.cmbDatum = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbAbsMail = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbAbsName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbEmpfaenger = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.panelArchiv = new System.Windows.Forms.Panel();
      this.ubtnSelectAro = new Infragistics.Win.Misc.UltraButton();
      this.cmbOrdner = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbBetreff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbCC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbDatum)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbAbsMail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbAbsName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbEmpfaenger)).BeginInit();
      this.panelArchiv.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbOrdner)).BeginInit();
      this.SuspendLayout();
      // 
      // chkAutoArchivieren
      // 
      this.chkAutoArchivieren.AutoSize = true;
      this.chkAutoArchivieren.Location = new System.Drawing.Point(18, 16);
      this.chkAutoArchivieren.Name = "chkAutoArchivieren";
      this.chkAutoArchivieren.Size = new System.Drawing.Size(170, 17);
      this.chkAutoArchivieren.TabIndex = 0;
      this.chkAutoArchivieren.Text = "Automatisch Archivieren nach:";
      this.chkAutoArchivieren.UseVisualStyleBackColor = true;
      this.chkAutoArchivieren.CheckedChanged += new System.EventHandler(this.chkAutoArchivieren_CheckedChanged);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(145, 365);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(82, 23);
      this.button1.TabIndex = 1;
      this.button1.Text = "Übernehmen";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Visible = false;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(14, 34);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(58, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Empfänger";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cmbBetreff);
      this.groupBox1.Controls.Add(this.cmbCC);
      this.groupBox1.Controls.Add(this.chkDelAfterArc);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.cmbDatum);
      this.groupBox1.Controls.Add(this.cmbAbsMail);
      this.groupBox1.Controls.Add(this.cmbAbsName);
      this.groupBox1.Controls.Add(this.cmbEmpfaenger);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new System.Drawing.Point(3, 30);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(324, 233);
      this.groupBox1.TabIndex = 4;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Felder";
      // 
      // cmbBetreff
      // 
      this.cmbBetreff.Location = new System.Drawing.Point(124, 138);
      this.cmbBetreff.Name = "cmbBetreff";
      this.cmbBetreff.Size = new System.Drawing.Size(183, 21);
      this.cmbBetreff.TabIndex = 8;
      this.cmbBetreff.Text = "Feld wählen ...";
      // 
      // cmbCC
      // 
      this.cmbCC.Location = new System.Drawing.Point(124, 111);
      this.cmbCC.Name = "cmbCC";
      this.cmbCC.Size = new System.Drawing.Size(183, 21);
      this.cmbCC.TabIndex = 8;
      this.cmbCC.Text = "Feld wählen ...";
      // 
      // chkDelAfterArc
      // 
      this.chkDelAfterArc.AutoSize = true;
      this.chkDelAfterArc.Location = new System.Drawing.Point(17, 192);
      this.chkDelAfterArc.Name = "chkDelAfterArc";
      this.chkDelAfterArc.Size = new System.Drawing.Size(171, 17);
      this.chkDelAfterArc.TabIndex = 0;
      this.chkDelAfterArc.Text = "Nach dem Archivieren löschen";
      this.chkDelAfterArc.UseVisualStyleBackColor = true;
      this.chkDelAfterArc.CheckedChanged += new System.EventHandler(this.chkAutoArchivieren_CheckedChanged);
      // 
      // cmbDatum
      // 
      this.cmbDatum.Location = new System.Drawing.Point(124, 84);
      this.cmbDatum.Name = "cmbDatum";
      this.cmbDatum.Size = new System.Drawing.Size(183, 21);
      this.cmbDatum.TabIndex = 8;
      this.cmbDatum.Text = "Feld wählen ...";
      // 
      // cmbAbsMail
      // 
      this.cmbAbsMail.Location = new System.Drawing.Point(124, 165);
      this.cmbAbsMail.Name = "cmbAbsMail";
      this.cmbAbsMail.Size = new System.Drawing.Size(183, 21);
      this.cmbAbsMail.TabIndex = 8;
      this.cmbAbsMail.Text = "Feld wählen ...";
      this.cmbAbsMail.Visible = false;
      // 
      // cmbAbsName
      // 
      this.cmbAbsName.Location = new System.Drawing.Point(124, 57);
      this.cmbAbsName.Name = "cmbAbsName";
      this.cmbAbsName.Size = new System.Drawing.Size(183, 21);
      this.cmbAbsName.TabIndex = 8;
      this.cmbAbsName.Text = "Feld wählen ...";
      // 
      // cmbEmpfaenger
      // 
      this.cmbEmpfaenger.Location = new System.Drawing.Point(124, 30);
      this.cmbEmpfaenger.Name = "cmbEmpfaenger";
      this.cmbEmpfaenger.Size = new System.Drawing.Size(183, 21);
      this.cmbEmpfaenger.TabIndex = 8;
      this.cmbEmpfaenger.Text = "Feld wählen ...";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(14, 142);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(38, 13);
      this.label6.TabIndex = 3;
      this.label6.Text = "Betreff";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(14, 115);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(21, 13);
      this.label5.TabIndex = 3;
      this.label5.Text = "CC";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(14, 88);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(38, 13);
      this.label4.TabIndex = 3;
      this.label4.Text = "Datum";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(14, 169);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(74, 13);
      this.label3.TabIndex = 3;
      this.label3.Text = "Absender Mail";
      this.label3.Visible = false;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(14, 61);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(83, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Absender Name";
      // 
      // panelArchiv
      // 
      this.panelArchiv.Controls.Add(this.ubtnSelectAro);
      this.panelArchiv.Controls.Add(this.cmbOrdner);
      this.panelArchiv.Controls.Add(this.groupBox1);
      this.panelArchiv.Location = new System.Drawing.Point(18, 39);
      this.panelArchiv.Name = "panelArchiv";
      this.panelArchiv.Size = new System.Drawing.Size(342, 309);
      this.panelArchiv.TabIndex = 5;
      // 
      // ubtnSelectAro
      // 
      this.ubtnSelectAro.Location = new System.Drawing.Point(303, 3);
      this.ubtnSelectAro.Name = "ubtnSelectAro";
      this.ubtnSelectAro.Size = new System.Drawing.Size(24, 23);
      this.ubtnSelectAro.TabIndex = 9;
      this.ubtnSelectAro.Text = "...";
      this.ubtnSelectAro.Click += new System.EventHandler(this.ubtnSelectAro_Click);
      // 
      // cmbOrdner
      // 
      this.cmbOrdner.Location = new System.Drawing.Point(3, 3);
      this.cmbOrdner.Name = "cmbOrdner";
      this.cmbOrdner.Size = new System.Drawing.Size(294, 21);
      this.cmbOrdner.TabIndex = 8;
      this.cmbOrdner.Text = "Archivordner wählen ...";
      this.cmbOrdner.SelectionChanged += new System.EventHandler(this.cmbOrdner_SelectionChanged);
      // 
      // OrdnerProperty
      // 
      this.Controls.Add(this.panelArchiv);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.chkAutoArchivieren);
      this.Name = "OrdnerProperty";
      this.Size = new System.Drawing.Size(447, 450);
      this.Dirty += new ObroVik.MSO.OBDELIXDirty_EventHandler(this.OrdnerProperty_Dirty);
      this.Apply += new System.EventHandler(this.OrdnerProperty_Apply);
      this.Load += new System.EventHandler(this.OrdnerProperty_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbBetreff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbCC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbDatum)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbAbsMail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbAbsName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbEmpfaenger)).EndInit();
      this.panelArchiv.ResumeLayout(false);
      this.panelArchiv.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbOrdner)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #endregion

    /// <summary>
    /// Also wired to chkDelAfterArc, where it simply reapplies the current state of
    /// chkAutoArchivieren, so ticking the delete box changes no enabling. It only touches direct
    /// children of panelArchiv, but disabling groupBox1 also disables the combos inside it.
    /// </summary>
    private void chkAutoArchivieren_CheckedChanged(object sender, EventArgs e)
    {
      if (chkAutoArchivieren.Checked)
      {
        foreach (Control oCtrl in panelArchiv.Controls)
        {
          oCtrl.Enabled = true;
        }
      }
      else
      {
        foreach (Control oCtrl in panelArchiv.Controls)
        {
          oCtrl.Enabled = false;
        }          
      }     
    }

    #region overridden methods
    // current property page wants to apply changes
    private void OrdnerProperty_Apply(object sender, System.EventArgs e)
    {
      // Without a user abbreviation or a folder there is no key for the row, so nothing is
      // changed.
      if (sUAKUERZEL.Length == 0 || sCurrentFolder.Length == 0)
      {
        return;
      }

      DsMailOrdner dsMO = AddinModule.CurrentInstance.dsMailOrdner;

      if (dsMO == null)
      {
        return;
      }

      // Doubling single quotes keeps names with apostrophes valid inside the Select expression; a
      // folder "Kunde's" becomes 'Kunde''s'.
      string strFilter = string.Format("USERKUERZEL = '{0}' AND  MAILORDNER = '{1}'", sUAKUERZEL.Replace("'", "''"), sCurrentFolder.Replace("'", "''"));

      DsMailOrdner.MailOrdner1Row[] rows = dsMO.MailOrdner1.Select(strFilter) as DsMailOrdner.MailOrdner1Row[];

      // Only the first matching row is read or changed; any further rows with the same key are
      // left as they are.
      if (chkAutoArchivieren.Checked)
      {
        // Save or update
        if (rows.Length > 0)
        {
          // Update
          rows[0].ARO = cmbOrdner.SelectedItem != null ? cmbOrdner.SelectedItem.DataValue as string : "";

          if (cmbAbsMail.SelectedItem != null)
          {
            rows[0].ABS_MAIL = cmbAbsMail.SelectedItem.DataValue as string;
          }
          else
          {
            rows[0].ABS_MAIL = "";
          }

          if (cmbAbsName.SelectedItem != null)
          {
            rows[0].ABS_NAME = cmbAbsName.SelectedItem.DataValue as string;
          }
          else
          {
            rows[0].ABS_NAME = "";
          }

          if (cmbBetreff.SelectedItem != null)
          {
            rows[0].BETREFF = cmbBetreff.SelectedItem.DataValue as string;
          }
          else
          {
            rows[0].BETREFF = "";
          }

          if (cmbCC.SelectedItem != null)
          {
            rows[0].CC = cmbCC.SelectedItem.DataValue as string;
          }
          else
          {
            rows[0].CC = "";
          }

          if (cmbDatum.SelectedItem != null)
          {
            rows[0].DATUM = cmbDatum.SelectedItem.DataValue as string;
          }
          else
          {
            rows[0].DATUM = "";
          }

          if (cmbEmpfaenger.SelectedItem != null)
          {
            rows[0].EMPFAENGER = cmbEmpfaenger.SelectedItem.DataValue as string;
          }
          else
          {
            rows[0].EMPFAENGER = "";
          }

          if (chkDelAfterArc.Checked)
          {
            rows[0].DEL_AFTER = 1;
          }
          else
          {
            rows[0].DEL_AFTER = 0;
          }          
        }
        else
        {
          // Insert
          DsMailOrdner.MailOrdner1Row zeile;

          // On insert, fields whose combo has no selection are not assigned at all, unlike the
          // update path, and keep the new row's default.
          zeile = dsMO.MailOrdner1.NewRow() as DsMailOrdner.MailOrdner1Row;

          zeile.USERKUERZEL = this.sUAKUERZEL;
          zeile.MAILORDNER = this.sCurrentFolder;
          zeile.ARO = cmbOrdner.SelectedItem != null ? cmbOrdner.SelectedItem.DataValue as string : "";

          if (cmbAbsMail.SelectedItem != null)
          {
            zeile.ABS_MAIL = cmbAbsMail.SelectedItem.DataValue as string;
          }

          if (cmbAbsName.SelectedItem != null)
          {
            zeile.ABS_NAME = cmbAbsName.SelectedItem.DataValue as string;
          }

          if (cmbBetreff.SelectedItem != null)
          {
            zeile.BETREFF = cmbBetreff.SelectedItem.DataValue as string;
          }

          if (cmbCC.SelectedItem != null)
          {
            zeile.CC = cmbCC.SelectedItem.DataValue as string;
          }

          if (cmbDatum.SelectedItem != null)
          {
            zeile.DATUM = cmbDatum.SelectedItem.DataValue as string;
          }

          if (cmbEmpfaenger.SelectedItem != null)
          {
            zeile.EMPFAENGER = cmbEmpfaenger.SelectedItem.DataValue as string;
          }

          if (chkDelAfterArc.Checked)
          {
            zeile.DEL_AFTER = 1;
          }
          else
          {
            zeile.DEL_AFTER = 0;
          }

          dsMO.MailOrdner1.AddMailOrdner1Row(zeile);
        }
        // Both update and insert end here, writing the whole dataset to the path from
        // GetCurrentOfficeFolderConfig.
        dsMO.WriteXml(common_cs.CHelpers.GetCurrentOfficeFolderConfig());
      }
      else
      {
        // Remove
        if (rows.Length > 0)
        {
          // Delete only marks the row; WriteXml does not write deleted rows, so the saved file no
          // longer has it. The file is rewritten only if a row existed.
          rows[0].Delete();
          dsMO.WriteXml(common_cs.CHelpers.GetCurrentOfficeFolderConfig());
        }
      }

    }

    // on activate property page
    private void OrdnerProperty_Load(object sender, System.EventArgs e)
    {
      // Call the OnStatusChange - otherwise, the dirty state is lost
      OnStatusChange();

      // The panel starts disabled and unchecked; it is enabled again below only when a stored
      // setting is found.
      sCurrentFolder = AddinModule.CurrentInstance.sCurrentFolder;
      chkAutoArchivieren.Text = string.Format("Automatisch Archivieren von {0} nach:", sCurrentFolder);
      m_dictFoderFullNames = new Dictionary<string, string>();
      sUAKUERZEL = AddinModule.CurrentInstance.sUAKuerzel;
      chkAutoArchivieren.Checked = false;

      foreach (Control oCtrl in panelArchiv.Controls)
      {
        oCtrl.Enabled = false;
      }

      // Without both a DSN and a user abbreviation every control on the page is disabled, and no
      // stored settings are read.
      if (AddinModule.CurrentInstance.sUADSN.Length > 0 && AddinModule.CurrentInstance.sUAKuerzel.Length > 0)
      {
        common_cs.CHelpers.InitUserFolderFullNamesDic(
          AddinModule.CurrentInstance.sUADSN,
          sUAKUERZEL,
          out m_dictFoderFullNames);

        // füllen des Combos
        cmbOrdner.BeginUpdate();

        // The key becomes the DataValue (the ARO value) and the value becomes the display text.
        foreach (var kvp in m_dictFoderFullNames)
        {
          var item = new Infragistics.Win.ValueListItem(kvp.Key, kvp.Value);
          this.cmbOrdner.Items.Add(item);
        }

        cmbOrdner.EndUpdate();
      }
      else
      {
        foreach (Control oCtrl in this.Controls)
        {
          oCtrl.Enabled = false;
        }
        return;
      }

      // Checken ob der markierte Mailordner bereits Archivierungseinstellungen hat ...
      DsMailOrdner dsMO = AddinModule.CurrentInstance.dsMailOrdner;

      if (dsMO == null)
      {
        return;
      }

      // Same quote escaping as in Apply; a null folder is treated as an empty name.
      string strFilter = string.Format("USERKUERZEL = '{0}' AND  MAILORDNER = '{1}'", sUAKUERZEL.Replace("'", "''"), (sCurrentFolder ?? string.Empty).Replace("'", "''"));

      DsMailOrdner.MailOrdner1Row[] ordner = dsMO.MailOrdner1.Select(strFilter) as DsMailOrdner.MailOrdner1Row[];

      if (ordner.Length > 0)
      {
        chkAutoArchivieren.Checked = true;

        foreach (Control oCtrl in panelArchiv.Controls)
        {
          oCtrl.Enabled = true;
        }

        // Im combo ARO und die Felder entsprechend setzen
        int combo_index = 0;
        
        // Picks the last item whose DataValue equals the stored ARO. If none matches, combo_index
        // stays 0 and the first item is selected; with an empty list the range check below skips
        // the selection.
        for (int i = 0; i < this.cmbOrdner.Items.Count; i++)
        {
          if (object.Equals(cmbOrdner.Items[i].DataValue, ordner[0].ARO))
            combo_index = i;
        }

        if (combo_index > -1 && combo_index < cmbOrdner.Items.Count)
        {
          this.cmbOrdner.BeginUpdate();
          cmbOrdner.SelectedIndex = combo_index;
          cmbOrdner.EndUpdate();
        }

        // The field names are restored through Text, not through an item index.
        this.cmbAbsMail.Text = ordner[0].ABS_MAIL;
        this.cmbAbsName.Text = ordner[0].ABS_NAME;
        this.cmbBetreff.Text = ordner[0].BETREFF;
        this.cmbCC.Text = ordner[0].CC;
        this.cmbDatum.Text = ordner[0].DATUM;
        this.cmbEmpfaenger.Text = ordner[0].EMPFAENGER;
        
        // Only a stored 1 ticks the delete box; any other value leaves it unchecked.
        if (ordner[0].DEL_AFTER == 1)
        {
          chkDelAfterArc.Checked = true;
        }
        else
        {
          chkDelAfterArc.Checked = false;
        }
        
      }
      else
      {
        chkAutoArchivieren.Checked = false;
        foreach (Control oCtrl in panelArchiv.Controls)
        {
          oCtrl.Enabled = false;
        }    
      }
    }

    private void button1_Click(object sender, System.EventArgs e)
    {
    }

    private void ubtnSelectAro_Click(object sender, EventArgs e)
    {
      // The dialog gets the same dictionary that filled cmbOrdner, so its SelectedAro can be
      // compared with the combo's DataValues.
      Dralalio.Common.Dlg.AROFilter dlgAroFilter = new Dralalio.Common.Dlg.AROFilter();

      // Einen Dialog anzeigen, der nach einem bestimmten Ordner filtert
      dlgAroFilter.DictFoderFullNames = this.m_dictFoderFullNames;

      if (dlgAroFilter.ShowDialog() == DialogResult.OK)
      {
        int combo_index = 0;
        string value = dlgAroFilter.SelectedAro;

        // Same matching as in Load: the last equal item wins, and when nothing matches the first
        // item is selected.
        for (int i = 0; i < this.cmbOrdner.Items.Count; i++)
        {
          if (object.Equals(cmbOrdner.Items[i].DataValue, value))
            combo_index = i;
        }

        if (combo_index > -1 && combo_index < cmbOrdner.Items.Count)
        {
          this.cmbOrdner.BeginUpdate();
          cmbOrdner.SelectedIndex = combo_index;
          cmbOrdner.EndUpdate();
        }
      }
    }

    /// <summary>
    /// Runs on every change of the archive folder choice and rebuilds the six field combos from
    /// that archive's index fields.
    /// </summary>
    private void cmbOrdner_SelectionChanged(object sender, EventArgs e)
    {
      string folder = string.Empty;

      // ARO-Ordnernamen holen ...
      if (cmbOrdner.SelectedItem != null)
      {
        folder = cmbOrdner.SelectedItem.DataValue as string;
      }
      else
      {
        return;
      }

      // All field lists are cleared first, so values from the previously chosen archive never
      // remain.
      cmbAbsMail.Items.Clear();
      cmbEmpfaenger.Items.Clear();
      cmbAbsName.Items.Clear();
      cmbBetreff.Items.Clear();
      cmbCC.Items.Clear();
      cmbDatum.Items.Clear();

      // Values of four characters or fewer skip the lookup and leave all field combos empty:
      // "ABCD" is skipped, while "ABCDE" is queried.
      if (folder.Length > 4)
      {
        // Infos für Archivordner holen
        List<Dralalio.Common.IndexFieldInfo> indexFileds;

        indexFileds = Dralalio.Common.Archive.GetIndexFields(AddinModule.CurrentInstance.sUADSN, folder);
        
        foreach (Dralalio.Common.IndexFieldInfo info in indexFileds)
        {
          cmbAbsMail.Items.Add(info.Name, info.Name);
          cmbAbsName.Items.Add(info.Name, info.Name);
          cmbBetreff.Items.Add(info.Name, info.Name);
          cmbCC.Items.Add(info.Name, info.Name);

          // Only index fields with Art 14 are offered for Datum; every field is offered in the
          // other five combos.
          if (info.Art == 14)
          {
            cmbDatum.Items.Add(info.Name, info.Name);
          }

          cmbEmpfaenger.Items.Add(info.Name, info.Name);
        }
      }
    }

    /// <summary>
    /// Answers every dirty query with true, so the page always reports itself as changed.
    /// </summary>
    private void OrdnerProperty_Dirty(object sender, ObroVik.MSO.OBDELIXDirtyEventArgs e)
    {
      e.Dirty = true;
    }
    #endregion

  }
}
