/*
 * Provides Windows Forms controls extended with small helpers: a base form with menu item lookup
 * and assembly version lookup, a text box that steps through the values of one table column, a
 * grid that adds text columns by name, a list box that fills itself with the files of a folder,
 * and a dialog that closes itself on a timer tick. Nearly every helper method wraps its work in
 * try/catch and hands any exception to its own HydroBugger instance, together with a component
 * name and a version string. Several classes build a private WareForm only to call
 * GetWareFormsVersion for that string. The dialog depends on WareTimer, whose Start and Stop keep
 * a counter alongside the timer's Enabled state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WareForms
{
    /// <summary>
    /// Base form that holds references to timers, progress bars, data sets, grids and strip items
    /// as plain settable properties, and offers index lookup in menu strips and the version of the
    /// assembly that defines the runtime type.
    /// </summary>
    public class WareForm : Form
    {
        /// <summary>
        /// Receives every exception caught by this form's methods; each instance of this class
        /// creates its own.
        /// </summary>
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        /// <summary>
        /// Определяет время работы элемента программы <see cref="System.Windows.Forms.Timer"/> и шагом заполняет заданный объект <see cref="System.Windows.Forms.ProgressBar"/> .  
        /// </summary>
        WareTimer defaultTimer;  
        System.Windows.Forms.ToolStripProgressBar defaultToolStripProgressBar;
        /// <summary>
        /// Определяет время работы элемента программы <see cref="System.Windows.Forms.Timer"/> . 
        /// </summary>
        WareTimer[] existingTimers;
        System.Windows.Forms.ToolStripProgressBar[] existingToolStripProgressBars;
        /// <summary>
        /// Определяет расположение элемента управлениями указанного элемента в <see cref="System.Windows.Forms.StatusStrip"/> .
        /// </summary>
        System.Windows.Forms.StatusStrip defaultStatusStrip;
        /// <summary>
        /// Позволяет получить информацию о действующей в программе культуре
        /// </summary>
        public System.Globalization.CultureInfo DefaultCulture;
        /// <summary>
        /// Предоставляет в распоряжение программистов такие данные, как таблицы, колонки, строки и прочее
        /// </summary>
        /// <returns>Объект класса <see cref="System.Data.DataSet"/></returns>
        System.Data.DataSet defaultDataset;
        /// <summary>
        /// Предоставляет в распоряжение программистов массив множеств таких данных, как таблицы, колонки, строки и прочее
        /// </summary>
        /// <returns>Объект класса <see cref="System.Data.DataSet[]"/></returns>
        System.Data.DataSet[] existingDataSets;
        System.Windows.Forms.DataGridView defaultDataGridView;
        System.Windows.Forms.DataGridView[] existingDataGridView;
        System.Windows.Forms.ToolStrip existingToolStrip;
        System.Windows.Forms.ProgressBar defaultProgressBar;
        System.Windows.Forms.ProgressBar[] existingProgressBar;
        System.Windows.Forms.ToolStripMenuItem defaultAdditionalCommandsMenu;
        System.Windows.Forms.NotifyIcon defaultNotifyIcon;
        WareToolStripStatusLabel defaultTimersStatus;
        /// <summary>
        /// Every Default* and Existing* property is a pass-through to its field with no checks, so
        /// null, empty arrays and references shared with other forms are kept exactly as given.
        /// </summary>
        public System.Windows.Forms.ToolStripProgressBar DefaultToolStripProgressBar
        {
            get { return defaultToolStripProgressBar; }
            set { defaultToolStripProgressBar = value; }
        }


        public WareTimer DefaultTimer
        {
            get { return defaultTimer; }
            set { defaultTimer = value; }
        }
        public WareTimer[] ExistingTimers
        {
            get { return existingTimers; }
            set { existingTimers = value; }
        }
        public System.Windows.Forms.ToolStripProgressBar[] ExistingToolStripProgressBars
        {
            get { return existingToolStripProgressBars; }
            set { existingToolStripProgressBars = value; }
        }
        public System.Windows.Forms.StatusStrip DefaultStatusStrip
        {
            get { return defaultStatusStrip; }
            set { defaultStatusStrip = value; }
        }
        public System.Data.DataSet DefaultDataset
        {
            get { return defaultDataset; }
            set { defaultDataset = value; }
        }
        public System.Data.DataSet[] ExistingDataSets
        {
            get { return existingDataSets; }
            set { existingDataSets = value; }
        }
        public System.Windows.Forms.DataGridView DefaultDataGridView
        {
            get { return defaultDataGridView; }
            set { defaultDataGridView = value; }
        }
        public System.Windows.Forms.DataGridView[] ExistingDataGridView
        {
            get { return existingDataGridView; }
            set { existingDataGridView = value; }
        }
        public System.Windows.Forms.ToolStrip ExistingToolStrip
        {
            get { return existingToolStrip; }
            set { existingToolStrip = value; }
        }
        public System.Windows.Forms.ProgressBar DefaultProgressBar
        {
            get { return defaultProgressBar; }
            set { defaultProgressBar = value; }

        }
        public System.Windows.Forms.ProgressBar[] ExistingProgressBar
        {
            get { return existingProgressBar; }
            set { existingProgressBar = value; }
        }
        public System.Windows.Forms.ToolStripMenuItem DefaultAdditionalCommandsMenu
        {
            get { return defaultAdditionalCommandsMenu; }
            set { defaultAdditionalCommandsMenu = value; }
        }
        public System.Windows.Forms.NotifyIcon DefaultNotifyIcon
        {
            get { return defaultNotifyIcon; }
            set { defaultNotifyIcon = value; }
        }
        public WareToolStripStatusLabel DefaultTimersStatus
        {
            get { return defaultTimersStatus; }
            set { defaultTimersStatus = value; }
        }
        public string ApplicationFolder;
        /// <summary>
        /// Находит индекс кнопки в <see cref="System.Windows.Forms.MenuStrip" />
        /// </summary>
        /// <param name="tMenuStrip">Объект, в котором производится поиск кнопки</param>
        /// <returns>Индекс кнопки в указанном объекте <see cref="System.Windows.Forms.MenuStrip" /> или -1 в случае исключения. Если кнопка не найдена - возвращает 0.</returns>
        public int FindToolStripMenuItem(string name, MenuStrip tMenuStrip)
        {
            try
            {
                // The scan stops at the first item whose Name equals name, so with items named
                // "File", "Edit", "Edit" a search for "Edit" gives 1 and the later duplicate is
                // never reached.
                int temp = 0;
                // A null strip skips the scan and returns the initial 0 without reaching the
                // catch.
                if (tMenuStrip != null)
                {
                    for (int i = 0; i < tMenuStrip.Items.Count; i++)
                    {
                        if (tMenuStrip.Items[i].Name == name)
                        {
                            temp = i;
                            break;
                        }

                    }
                }
                return temp;
            }
            catch (Exception logIt)
            {
                // The version is looked up again inside the catch, so a failure there goes through
                // GetWareFormsVersion's own catch and yields null as the version.
                Bugger.TakeTheException2(logIt, "WareForms", GetWareFormsVersion());
                return -1;
            }
        }
        /// <summary>
        /// Находит индекс кнопки в <see cref="System.Windows.Forms.ContextMenuStrip" />
        /// </summary>
        /// <param name="tMenuStrip">Объект, в котором производится поиск кнопки</param>
        /// <returns>Индекс кнопки в указанном объекте <see cref="System.Windows.Forms.ContextMenuStrip" /> или -1 в случае исключения. Если кнопка не найдена - возвращает 0.</returns>
        public int FindContextMenu(string name, ContextMenuStrip tMenuStrip)
        {
            try
            {
                int temp = 0;
                if (tMenuStrip != null)
                {
                    // Same first-match scan as FindToolStripMenuItem, applied to the items of a
                    // ContextMenuStrip.
                    for (int i = 0; i < tMenuStrip.Items.Count; i++)
                    {
                        if (tMenuStrip.Items[i].Name == name)
                        {
                            temp = i;
                            break;
                        }

                    }
                }
                return temp;
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareForms", GetWareFormsVersion());
                return -1;
            }
        }
        public WareForm()
        {
        }

        public string GetWareFormsVersion()
        {
            try
            {
                // GetType() gives the runtime type, so a form derived from WareForm in another
                // assembly reports that assembly's version, not this one's.
                return GetType().Assembly.GetName().Version.ToString();
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareForms", null);
                return null;
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WareForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 269);
            this.Name = "WareForm";
            this.ResumeLayout(false);
        }

    }
    /// <summary>
    /// Text box that copies one column of a DataTable into a private ListBox and uses that list's
    /// selection as a cursor, showing the selected value in its own Text.
    /// </summary>
    public class WareDataTextBox : TextBox
    {
        int currentRecordIndex;
        /// <summary>
        /// Holds the column values loaded by ReadAllRecords; its SelectedIndex is the only record
        /// position that NextRecord, PrevRecord and GetCurrentRecordIndex read or change.
        /// </summary>
        ListBox Records = new ListBox();
        public System.Data.DataSet DataSource //  Объект например tbl2Set.DataSet
        {
            get { return dataset; }
            set { dataset = value; }
        }
        public System.Data.DataTable Table // стандартный атрибут (Table) с таблицей источником данных
        {
            get { return datatable; }
            set { datatable = value; }
        }
        public string CellName // имя колонки
        {
            get { return cellname; }
            set { cellname = value; }
        }



        System.Data.DataSet dataset; // отсюда берется таблица
        System.Data.DataTable datatable;//заполняется колонками
        string cellname;
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        /// <summary>
        /// Constructed only so the catch blocks can ask it for the WareForms version string; each
        /// text box creates one such form.
        /// </summary>
        WareForm tform= new WareForm();
        /// <summary>
        /// Must run before NextRecord or PrevRecord, since those only move within the values it
        /// loads.
        /// </summary>
        public void ReadAllRecords()
        {
            try
            {
                // All three properties must be set; otherwise the method returns and leaves
                // Records exactly as it was.
                if (DataSource != null && CellName != null && Table != null)
                {


                    int i, j;
                    Records.Items.Clear();
                    DataRow[] dRow = Table.Select();
                    // IndexOf gives -1 when CellName is not a column of Table; the first row
                    // access then throws, the catch hands it to Bugger, and Records stays empty
                    // after the Clear above.
                    j = Table.Columns.IndexOf(CellName);
                    if (dRow.Length > 0)
                    {

                        for (i = 0; i < dRow.Length; i++)
                        {
                          
                                // The list was cleared above, so a second call lists each value
                                // once. Convert.ToString turns DBNull into an empty string.
                                Records.Items.Add(Convert.ToString(dRow[i][j]));
                           
                        }
                    }
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareDataTextBox", tform.GetWareFormsVersion());
            }
        }
        public void NextRecord()
        {
            try
            {
                if (datatable != null && cellname != null)
                {
                    // Moving forward uses SelectedIndex directly: from -1 (nothing selected) it
                    // becomes 0 and shows the first value, from 0 it becomes 1.
                    GetCurrentRecordIndex();
                   
                       // At the last item the new index equals Items.Count, the ListBox setter
                       // throws ArgumentOutOfRangeException, the catch hands it to Bugger, and
                       // Text keeps the last value.
                       Records.SelectedIndex+=1;
                       Text = Records.Text;
                    
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareDataTextBox", tform.GetWareFormsVersion());
            }
        }
        public void PrevRecord()
        {
            try
            {
                if (datatable != null && cellname != null)
                {
                    
                    // At index 0, or with nothing selected (-1), no move happens and Text is left
                    // unchanged.
                    if(Records.SelectedIndex>0)
                    {
                    Records.SelectedIndex-=1;
                    Text = Records.Text;
                    }
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareDataTextBox", tform.GetWareFormsVersion());
            }
        }
        public int GetCurrentRecordIndex()
        {
            try
            {
                int rez = 0;
                                // A SelectedIndex of -1 (no selection or empty list) is reported
                                // as 0, the same as the first record, so callers cannot tell these
                                // two cases apart; -2 comes only from the catch.
                                if (Records.SelectedIndex >= 0)
                                rez = Records.SelectedIndex;
                   return rez;
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareDataTextBox", tform.GetWareFormsVersion());
                return -2;
            }
        }
    }
    /// <summary>
    /// Grid whose single helper adds a text box column, reporting any failure from Columns.Add to
    /// its own Bugger.
    /// </summary>
    public class WareDatagrid : DataGridView
    {
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        WareForm tform = new WareForm();
        public void AddaNewCollumn(string name)
        {
            try
            {
                if (name != null)
                {
                    // The same string becomes both the column Name and its visible header; a null
                    // name adds nothing.
                    DataGridViewColumn dC = new DataGridViewTextBoxColumn();
                    dC.Name = name;
                    dC.HeaderText = name;
                    this.Columns.Add(dC);
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareDatagrid", tform.GetWareFormsVersion());
            }
        }
    }
    /// <summary>
    /// Rich text box that splits its Text into lines.
    /// </summary>
    public class WareRichTextBox : RichTextBox
    {
        /// <summary>
        /// Получает массив строк из установленного текста
        /// </summary>
        public string[] GetLines()
        {
            try
            {
                // Splitting on the newline character alone: "a\nb\n" gives {"a", "b", ""}, and an
                // empty Text gives one empty string.
                string[] Lines = this.Text.Split(System.Convert.ToChar("\n"));
                return Lines;
            }
            catch (Exception)
            {
                // Any failure returns null without passing the exception to Bugger.
                return null;
            }
        }
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
    }
    /// <summary>
    /// Label with a DefaultText that is only stored; unlike WareToolStripStatusLabel, setting it
    /// does not change Text.
    /// </summary>
    public class WareLabel : Label
    {
        string defaulttext;
        public string DefaultText
        {
            get { return defaulttext; }
            set { defaulttext = value; }
        }
    }
    /// <summary>
    /// List box that lists the files of Folder, optionally filtered by extension, and keeps the
    /// same paths in Files.
    /// </summary>
    public  class WareFileListBox:ListBox
    {
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        WareForm tform = new WareForm();
        public WareFileListBox()
        {
            
        }
        public string ProductName
        {
            // Always the fixed component name, whatever the application's product name is.
            get { return "WareFileListBox"; }
        }

        /// <summary>
        /// Определяет расширения чтения файлов. Если не задано(FileExtension == null) - чтение всех файлов. При наличии значения - Чтение файлов только указанного типа:(пример FileExtension=".txt", FileExtension=".doc", FileExtension="jpg"
        /// </summary>
        string textension;
        public string FileExtension
        {
            get { return textension; }
            set { textension = value; }
        }
        /// <summary>
        /// Only stores the folder; the list stays empty until GetFiles is called.
        /// </summary>
        public WareFileListBox(string folder)
        {
            try
            {
                Folder = folder;
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareFileListBox", tform.GetWareFormsVersion());
            }
            
        }
        string tdirectory;
        public string Folder
        {
            get { return tdirectory; }
            set { tdirectory = value; }
        }
        string[] tfiles;
        public string[] Files
        {
            get { return tfiles; }
            set { tfiles = value; }
        }
        /// <summary>
        /// A null Folder leaves Items and Files untouched; a missing or unreadable folder throws
        /// from Directory.GetFiles after Items was cleared, so the list ends empty and Files keeps
        /// its previous array.
        /// </summary>
        public void GetFiles()
        {
            try
            {
                if (Folder != null)
                {
                    // Each call replaces the list. Directory.GetFiles returns full paths of
                    // files in the top folder only.
                    this.Items.Clear();
                    if (string.IsNullOrEmpty(FileExtension))
                    {
                        // Without a filter, Files is the very array returned by Directory.GetFiles
                        // and Items holds the same paths in that order.
                        Files = System.IO.Directory.GetFiles(Folder);
                        this.Items.AddRange(Files);
                    }
                    else
                    {

                        string[] temp = System.IO.Directory.GetFiles(Folder);
                        for (int i = 0; i < temp.Length; i++)
                        {
                            // The suffix starts at the last dot in the whole path, dot included:
                            // "C:\d\a.txt" gives ".txt", while "C:\my.dir\readme" gives
                            // ".dir\readme", and a path with no dot is skipped.
                            int dotIndex = temp[i].LastIndexOf(".");
                            // The == comparison is ordinal and case-sensitive, so with
                            // FileExtension ".txt" a file "A.TXT" is not listed.
                            if (dotIndex >= 0 && temp[i].Substring(dotIndex) == FileExtension)
                            {
                                this.Items.Add(temp[i]);

                            }
                        }

                        // Files is rebuilt from the entries this call put in Items.
                        string[] tempFiles = new string[Items.Count];
                        for (int i = 0; i < this.Items.Count; i++)
                        { tempFiles[i] = Convert.ToString(Items[i]); }
                        Files = tempFiles;
                    }
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareFileListBox", tform.GetWareFormsVersion());
            }
        }
    }
    /// <summary>
    /// Small dialog showing a message with one button, closed either by the button or by the first
    /// tick of its timer.
    /// </summary>
    public class timeLimitedMessageBox : WareForm
    {
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();


        /// <summary>
        /// Инициализирует объект класса <see cref="timeLimitedMessageBox" />.
        /// </summary>
        /// <param name="Interval">Интервал жизни данного окна (в миллисекундах), например 5000 это пять секунд.</param>
        /// <param name="MessageBoxTitle">Заголовок данного окна</param>
        /// <param name="LabelText">Текст в окне</param>
        /// <param name="ButtonText">Текст на кнопке в окне</param>
        public timeLimitedMessageBox(int Interval, string MessageBoxTitle, string LabelText, string ButtonText)
        {
            try
            {
                InitializeComponent();
                // If any argument is null or Interval is not positive, the designer text stays,
                // the timer is never started and the window closes only through the button.
                if (Interval > 0 && MessageBoxTitle != null && LabelText != null && ButtonText != null)
                {
                    tmrTimer.Interval = Interval;
                    this.Text = MessageBoxTitle;
                    lblMessage.Text = LabelText;
                    btnOk.Text = ButtonText;
                    // tmrTimer is typed as WareTimer, so this runs WareTimer.Start, which enables
                    // the timer and raises its CurrentValue.
                    tmrTimer.Start();
                    // Runs after the label text is set, because the resize measures that text.
                    changeSizeOfLabel(lblMessage);
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
        }
        System.Windows.Forms.Button btnOk;
        WareTimer tmrTimer;
        System.Windows.Forms.Label lblMessage;
        System.ComponentModel.IContainer components;
        /// <summary>
        /// components holds tmrTimer (the WareTimer constructor adds it to the container), so
        /// disposing the dialog also disposes its timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.tmrTimer = new WareTimer(this.components);
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Location = new System.Drawing.Point(0, 63);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(235, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tmrTimer
            // 
            this.tmrTimer.Tick += new System.EventHandler(this.tmrTimer_Tick);
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(235, 49);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "label1";
            // 
            // timeLimitedMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(235, 89);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "timeLimitedMessageBox";
            this.Text = "timeLimitedMessageBox";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Grows the label to fit its text by counting how many label widths the measured single
        /// line needs, then sets the form height from the label and button heights plus 50 pixels.
        /// </summary>
        private void changeSizeOfLabel(System.Windows.Forms.Label tlabel)
        {
            try
            {
                if (tlabel != null)
                {

                    Graphics g = CreateGraphics();
                    SizeF sizeF = g.MeasureString(tlabel.Text, tlabel.Font);
                    g.Dispose();
                    if (sizeF.Width > tlabel.Width)
                    {
                        // Example: a measured width of 470 on a 235-pixel label gives 470/235 = 2,
                        // plus one, so 3 rows; a line height of 13.8 truncates to 13, so the label
                        // becomes 39 pixels high.
                        int numOfRows = (int)(sizeF.Width / tlabel.Width) + 1;
                        tlabel.Size = new Size(tlabel.Width, numOfRows * (int)sizeF.Height);
                        this.Height = tlabel.Height + btnOk.Height + 50;

                    }
                    else
                    {
                        // When the text fits on one line the label keeps its current size and only
                        // the form height is recomputed, e.g. 49 + 26 + 50 = 125.
                        tlabel.Size = new Size(tlabel.Width, tlabel.Height);
                        this.Height = tlabel.Height + btnOk.Height + 50;
                    }
                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }

        }

        private void tmrTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick closes the dialog, so the timer's Interval is the dialog's
                // lifetime in milliseconds.
                Close();
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }

        }

        /// <summary>
        /// Получает информацию о версии компонента TimilimitedMessabox
        /// </summary>
        /// <returns>Номер версии.</returns>
        public string GetTimilimitedMessaboxVersion()
        {
            try
            {
                // GetExecutingAssembly is the assembly containing this code, so derived types in
                // other assemblies still report this assembly's version.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                return null;
            }
        }
    }
    /// <summary>
    /// Windows Forms timer that counts its Start calls in CurrentValue and resets the count on
    /// Stop.
    /// </summary>
    public  class WareTimer : System.Windows.Forms.Timer
    {

        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        /// <summary>
        /// Public and unguarded; every Start overload adds one and Stop sets it back to zero.
        /// </summary>
        public int CurrentValue;
        
        public WareTimer() { }
        public WareTimer(System.ComponentModel.IContainer container)
        {
            // Ties the timer's lifetime to the container; a null container throws here, outside
            // any try.
            container.Add(this);
        }
        /// <summary>
        /// This Start and Stop hide, not override, the base methods, so a call made through a
        /// System.Windows.Forms.Timer reference uses the base behaviour and leaves CurrentValue
        /// unchanged.
        /// </summary>
        public void Start()
        {
            try
            {
                // Enabling comes first, so the timer runs even if a later step throws.
                Enabled = true;
                if (Interval > 0)
                {
                    CurrentValue += 1;

                }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, Application.ProductName, Application.ProductVersion);

            }

        }
        public void Start(System.Windows.Forms.ToolStripProgressBar progressbar)
        {
            try
            {
                Enabled = true;
                if (Interval > 0  && progressbar!=null)
                {
                    CurrentValue +=1;
                        // The bar grows by CurrentValue times 500: starting from 0, the first call
                        // adds 500 and the second adds 1000, for 1500. The bar's Value must stay
                        // within its Minimum and Maximum; a value out of range throws, which the
                        // catch hands to Bugger, after Enabled and CurrentValue have already
                        // changed.
                        progressbar.Value += CurrentValue*500;
                    
                }
                
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, Application.ProductName, Application.ProductVersion);
            }

        }
        public void Stop()
        {
            try
            {
                // Disabling stops further Tick events; CurrentValue goes back to zero so the next
                // Start counts from one.
                Enabled = false;
                    if (Interval > 0)
                    {
                        CurrentValue = 0;

                    }
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, Application.ProductName, Application.ProductVersion);

            }
        }
    }
    /// <summary>
    /// Menu item offering the same assembly version lookup as WareForm.GetWareFormsVersion, based
    /// on its own runtime type.
    /// </summary>
    public  class WareToolStripItem : System.Windows.Forms.ToolStripMenuItem
    {
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        public string GetWareFormsVersion()
        {
            try
            {
                return GetType().Assembly.GetName().Version.ToString();
            }
            catch (Exception logIt)
            {
                Bugger.TakeTheException2(logIt, "WareForms", null);
                return null;
            }
        }

    }
    /// <summary>
    /// Status label whose DefaultText, when set, also becomes the shown Text.
    /// </summary>
    public class WareToolStripStatusLabel : System.Windows.Forms.ToolStripStatusLabel
    {
        string defaulttext;
        public string DefaultText
        {
            get { return defaulttext; }
            // Setting DefaultText overwrites whatever Text shows at that moment; setting Text
            // later leaves DefaultText as it was.
            set { defaulttext = value; Text = defaulttext; }
        }
    }
   

}
