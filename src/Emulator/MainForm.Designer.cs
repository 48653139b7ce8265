namespace YandexEda.Emulator {
    partial class MainForm {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lbIPAddress = new System.Windows.Forms.Label();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lbClientId = new System.Windows.Forms.Label();
            this.tbClientId = new System.Windows.Forms.TextBox();
            this.lbClientSecret = new System.Windows.Forms.Label();
            this.tbClientSecret = new System.Windows.Forms.TextBox();
            this.btAuthOrder = new System.Windows.Forms.Button();
            this.btQuery = new System.Windows.Forms.Button();
            this.cbQuery = new System.Windows.Forms.ComboBox();
            this.lbResult = new System.Windows.Forms.Label();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.btAuthNomenclature = new System.Windows.Forms.Button();
            this.lbLocation = new System.Windows.Forms.Label();
            this.nmLocation = new System.Windows.Forms.NumericUpDown();
            this.lbPostedFile = new System.Windows.Forms.Label();
            this.bePostedFile = new Sm.Forms.Controls.ButtonEdit();
            this.lbDocOC = new System.Windows.Forms.Label();
            this.tbDocOC = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nmLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // lbIPAddress
            // 
            this.lbIPAddress.AutoSize = true;
            this.lbIPAddress.Location = new System.Drawing.Point(10, 10);
            this.lbIPAddress.Name = "lbIPAddress";
            this.lbIPAddress.Size = new System.Drawing.Size(179, 17);
            this.lbIPAddress.TabIndex = 0;
            this.lbIPAddress.Text = "IP-адрес службы InfoGate:";
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(13, 30);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(176, 22);
            this.tbIPAddress.TabIndex = 1;
            // 
            // lbClientId
            // 
            this.lbClientId.AutoSize = true;
            this.lbClientId.Location = new System.Drawing.Point(195, 10);
            this.lbClientId.Name = "lbClientId";
            this.lbClientId.Size = new System.Drawing.Size(64, 17);
            this.lbClientId.TabIndex = 2;
            this.lbClientId.Text = "Client ID:";
            // 
            // tbClientId
            // 
            this.tbClientId.Location = new System.Drawing.Point(195, 30);
            this.tbClientId.Name = "tbClientId";
            this.tbClientId.Size = new System.Drawing.Size(225, 22);
            this.tbClientId.TabIndex = 3;
            // 
            // lbClientSecret
            // 
            this.lbClientSecret.AutoSize = true;
            this.lbClientSecret.Location = new System.Drawing.Point(426, 10);
            this.lbClientSecret.Name = "lbClientSecret";
            this.lbClientSecret.Size = new System.Drawing.Size(92, 17);
            this.lbClientSecret.TabIndex = 4;
            this.lbClientSecret.Text = "Client Secret:";
            // 
            // tbClientSecret
            // 
            this.tbClientSecret.Location = new System.Drawing.Point(426, 30);
            this.tbClientSecret.Name = "tbClientSecret";
            this.tbClientSecret.Size = new System.Drawing.Size(225, 22);
            this.tbClientSecret.TabIndex = 5;
            // 
            // btAuthOrder
            // 
            this.btAuthOrder.Location = new System.Drawing.Point(13, 67);
            this.btAuthOrder.Name = "btAuthOrder";
            this.btAuthOrder.Size = new System.Drawing.Size(176, 30);
            this.btAuthOrder.TabIndex = 10;
            this.btAuthOrder.Text = "Авторизация (заказ)";
            this.btAuthOrder.UseVisualStyleBackColor = true;
            this.btAuthOrder.Click += new System.EventHandler(this.btAuthOrder_Click);
            // 
            // btQuery
            // 
            this.btQuery.Location = new System.Drawing.Point(426, 67);
            this.btQuery.Name = "btQuery";
            this.btQuery.Size = new System.Drawing.Size(79, 30);
            this.btQuery.TabIndex = 12;
            this.btQuery.Text = "Запрос";
            this.btQuery.UseVisualStyleBackColor = true;
            this.btQuery.Click += new System.EventHandler(this.btQuery_Click);
            // 
            // cbQuery
            // 
            this.cbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuery.FormattingEnabled = true;
            this.cbQuery.Location = new System.Drawing.Point(512, 69);
            this.cbQuery.Name = "cbQuery";
            this.cbQuery.Size = new System.Drawing.Size(394, 24);
            this.cbQuery.TabIndex = 13;
            this.cbQuery.SelectedIndexChanged += new System.EventHandler(this.cbQuery_SelectedIndexChanged);
            // 
            // lbResult
            // 
            this.lbResult.AutoSize = true;
            this.lbResult.Location = new System.Drawing.Point(12, 121);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(52, 17);
            this.lbResult.TabIndex = 16;
            this.lbResult.Text = "Ответ:";
            // 
            // tbResult
            // 
            this.tbResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbResult.Location = new System.Drawing.Point(15, 141);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbResult.Size = new System.Drawing.Size(891, 280);
            this.tbResult.TabIndex = 17;
            // 
            // btAuthNomenclature
            // 
            this.btAuthNomenclature.Location = new System.Drawing.Point(195, 67);
            this.btAuthNomenclature.Name = "btAuthNomenclature";
            this.btAuthNomenclature.Size = new System.Drawing.Size(225, 30);
            this.btAuthNomenclature.TabIndex = 11;
            this.btAuthNomenclature.Text = "Авторизация (номенклатура)";
            this.btAuthNomenclature.UseVisualStyleBackColor = true;
            this.btAuthNomenclature.Click += new System.EventHandler(this.btAuthNomenclature_Click);
            // 
            // lbLocation
            // 
            this.lbLocation.AutoSize = true;
            this.lbLocation.Location = new System.Drawing.Point(657, 10);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(75, 17);
            this.lbLocation.TabIndex = 6;
            this.lbLocation.Text = "Место хр.:";
            // 
            // nmLocation
            // 
            this.nmLocation.Location = new System.Drawing.Point(660, 30);
            this.nmLocation.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nmLocation.Name = "nmLocation";
            this.nmLocation.Size = new System.Drawing.Size(72, 22);
            this.nmLocation.TabIndex = 7;
            // 
            // lbPostedFile
            // 
            this.lbPostedFile.AutoSize = true;
            this.lbPostedFile.Location = new System.Drawing.Point(245, 107);
            this.lbPostedFile.Name = "lbPostedFile";
            this.lbPostedFile.Size = new System.Drawing.Size(178, 17);
            this.lbPostedFile.TabIndex = 14;
            this.lbPostedFile.Text = "Отсылаемый JSON файл:";
            this.lbPostedFile.Visible = false;
            // 
            // bePostedFile
            // 
            this.bePostedFile.AllowEdit = true;
            this.bePostedFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bePostedFile.Location = new System.Drawing.Point(426, 104);
            this.bePostedFile.Name = "bePostedFile";
            this.bePostedFile.Size = new System.Drawing.Size(480, 22);
            this.bePostedFile.TabIndex = 15;
            this.bePostedFile.Visible = false;
            this.bePostedFile.ButtonClick += new System.EventHandler(this.bePostedFile_ButtonClick);
            // 
            // lbDocOC
            // 
            this.lbDocOC.AutoSize = true;
            this.lbDocOC.Location = new System.Drawing.Point(738, 10);
            this.lbDocOC.Name = "lbDocOC";
            this.lbDocOC.Size = new System.Drawing.Size(51, 17);
            this.lbDocOC.TabIndex = 8;
            this.lbDocOC.Text = "Заказ:";
            // 
            // tbDocOC
            // 
            this.tbDocOC.Location = new System.Drawing.Point(741, 29);
            this.tbDocOC.Name = "tbDocOC";
            this.tbDocOC.Size = new System.Drawing.Size(165, 22);
            this.tbDocOC.TabIndex = 9;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 443);
            this.Controls.Add(this.tbDocOC);
            this.Controls.Add(this.lbDocOC);
            this.Controls.Add(this.bePostedFile);
            this.Controls.Add(this.lbPostedFile);
            this.Controls.Add(this.nmLocation);
            this.Controls.Add(this.lbLocation);
            this.Controls.Add(this.btAuthNomenclature);
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.cbQuery);
            this.Controls.Add(this.btQuery);
            this.Controls.Add(this.btAuthOrder);
            this.Controls.Add(this.tbClientSecret);
            this.Controls.Add(this.lbClientSecret);
            this.Controls.Add(this.tbClientId);
            this.Controls.Add(this.lbClientId);
            this.Controls.Add(this.tbIPAddress);
            this.Controls.Add(this.lbIPAddress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Эмулятор Яндекс Еды";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nmLocation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbIPAddress;
        private System.Windows.Forms.TextBox tbIPAddress;
        private System.Windows.Forms.Label lbClientId;
        private System.Windows.Forms.TextBox tbClientId;
        private System.Windows.Forms.Label lbClientSecret;
        private System.Windows.Forms.TextBox tbClientSecret;
        private System.Windows.Forms.Button btAuthOrder;
        private System.Windows.Forms.Button btQuery;
        private System.Windows.Forms.ComboBox cbQuery;
        private System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.Button btAuthNomenclature;
        private System.Windows.Forms.Label lbLocation;
        private System.Windows.Forms.NumericUpDown nmLocation;
        private System.Windows.Forms.Label lbPostedFile;
        private Sm.Forms.Controls.ButtonEdit bePostedFile;
        private System.Windows.Forms.Label lbDocOC;
        private System.Windows.Forms.TextBox tbDocOC;
    }
}
