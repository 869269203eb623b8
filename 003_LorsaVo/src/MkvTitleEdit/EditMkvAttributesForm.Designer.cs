namespace LorsaVo.MkvTitleEdit {
    partial class EditMkvAttributesForm {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(EditMkvAttributesForm));
            this.buttonApply = new global::System.Windows.Forms.Button();
            this.entryCollection = new global::System.Windows.Forms.DataGridView();
            this.colDirty = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.colDescription = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameId = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMkvMerge = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMin = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MkvPath = new global::LorsaVo.MkvTitleEdit.Controls.BreadCrumbsPath();
            ((global::System.ComponentModel.ISupportInitialize)(this.entryCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new global::System.Drawing.Point(593, 7);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new global::System.Drawing.Size(114, 33);
            this.buttonApply.TabIndex = 0;
            this.buttonApply.Text = "Сохранить";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new global::System.EventHandler(this.OnApplyClicked);
            // 
            // entryCollection
            // 
            this.entryCollection.AllowUserToAddRows = false;
            this.entryCollection.AllowUserToDeleteRows = false;
            this.entryCollection.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.entryCollection.BackgroundColor = global::System.Drawing.SystemColors.Window;
            this.entryCollection.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.entryCollection.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.entryCollection.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.colDirty,
            this.colDescription,
            this.colNameId,
            this.colType,
            this.colValue,
            this.colMkvMerge,
            this.colMax,
            this.colMin});
            this.entryCollection.GridColor = global::System.Drawing.SystemColors.ControlLight;
            this.entryCollection.Location = new global::System.Drawing.Point(12, 53);
            this.entryCollection.MultiSelect = false;
            this.entryCollection.Name = "entryCollection";
            this.entryCollection.RowHeadersWidth = 28;
            this.entryCollection.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.entryCollection.RowTemplate.Height = 30;
            this.entryCollection.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.entryCollection.Size = new global::System.Drawing.Size(695, 481);
            this.entryCollection.TabIndex = 2;
            this.entryCollection.DoubleClick += new global::System.EventHandler(this.OnEntryCollectionDoubleClick);
            this.entryCollection.CellPainting += new global::System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnEntryCollectionCellPainting);
            this.entryCollection.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnEntryCollectionKeyDown);
            // 
            // colDirty
            // 
            this.colDirty.DataPropertyName = "OnPropertyChanged";
            this.colDirty.HeaderText = "";
            this.colDirty.Name = "colDirty";
            this.colDirty.ReadOnly = true;
            this.colDirty.Width = 35;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "DisplayName";
            this.colDescription.HeaderText = "Тэг";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Width = 150;
            // 
            // colNameId
            // 
            this.colNameId.DataPropertyName = "NameId";
            this.colNameId.HeaderText = "NameId";
            this.colNameId.Name = "colNameId";
            this.colNameId.ReadOnly = true;
            this.colNameId.Width = 60;
            // 
            // colType
            // 
            this.colType.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colType.DataPropertyName = "Value";
            dataGridViewCellStyle1.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.colType.DefaultCellStyle = dataGridViewCellStyle1;
            this.colType.HeaderText = "Value";
            this.colType.Name = "colType";
            // 
            // colValue
            // 
            this.colValue.DataPropertyName = "Type";
            this.colValue.HeaderText = "Тип";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.colValue.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colValue.Visible = false;
            this.colValue.Width = 40;
            // 
            // colMkvMerge
            // 
            this.colMkvMerge.DataPropertyName = "MkvToolName";
            this.colMkvMerge.HeaderText = "Раздел";
            this.colMkvMerge.Name = "colMkvMerge";
            this.colMkvMerge.Visible = false;
            // 
            // colMax
            // 
            this.colMax.DataPropertyName = "Max";
            this.colMax.HeaderText = "Max";
            this.colMax.Name = "colMax";
            this.colMax.Visible = false;
            // 
            // colMin
            // 
            this.colMin.DataPropertyName = "Min";
            this.colMin.HeaderText = "Min";
            this.colMin.Name = "colMin";
            this.colMin.Visible = false;
            // 
            // MkvPath
            // 
            this.MkvPath.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.MkvPath.DisplayChooseFolder = true;
            this.MkvPath.Location = new global::System.Drawing.Point(13, 12);
            this.MkvPath.Name = "MkvPath";
            this.MkvPath.Size = new global::System.Drawing.Size(574, 41);
            this.MkvPath.TabIndex = 3;
            // 
            // EditMkvAttributesForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(719, 546);
            this.Controls.Add(this.MkvPath);
            this.Controls.Add(this.entryCollection);
            this.Controls.Add(this.buttonApply);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditMkvAttributesForm";
            this.Text = "Редактирование тегов видеофайла";
            ((global::System.ComponentModel.ISupportInitialize)(this.entryCollection)).EndInit();
            this.ResumeLayout(false);

        }

        private global::System.Windows.Forms.Button buttonApply;
        private global::System.Windows.Forms.DataGridView entryCollection;
        private global::System.Windows.Forms.DataGridViewImageColumn colDirty;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colNameId;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colMkvMerge;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colMax;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn colMin;
        private global::LorsaVo.MkvTitleEdit.Controls.BreadCrumbsPath MkvPath;
    }
}
