/*
 * Declares the fields of a Windows Forms main window and the cleanup it runs when it is disposed.
 * Most fields are controls: one main menu strip with its items and separators, two tool strips
 * inside one tool strip container, one status strip with labels named for the lock keys, one
 * context menu strip, and two tool strip combo boxes next to their labels. The remaining fields
 * hold plain state: a settings object, a list object, arrays, key values, bool flags and two saved
 * int indexes. Only Dispose has a body here; it frees the components container and then lets the
 * base Form clean up.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Dispose frees this container. A field defaults to null until something assigns it, which
        /// is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripButton tsbNewFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.ToolStrip toolAddress;
        private System.Windows.Forms.ToolStripLabel tslAddressNo;
        private System.Windows.Forms.ToolStripComboBox tscAddressNo;
        private System.Windows.Forms.ToolStripLabel tslKind;
        private System.Windows.Forms.ToolStripComboBox tscKind;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.ToolStripMenuItem mnuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTool;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelp;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator tsbSeparator1;
        private System.Windows.Forms.ToolStripButton tsbGroup;
        private System.Windows.Forms.ToolStripButton tsbNewAddress;
        private System.Windows.Forms.ToolStripSeparator tsbSeparator2;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbDetail;
        private System.Windows.Forms.ToolStripMenuItem mnuItemNew;
        private System.Windows.Forms.ToolStripMenuItem mnuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemImport;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSave;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile2;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile4;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuItemExit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemBack;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCut;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPaste;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuItemReplace;
        private System.Windows.Forms.ToolStripMenuItem mnuItemToolBar;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuItemGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAddress;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCheck;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem mnuItemMainToolBar;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAddressToolBar;
        private System.Windows.Forms.ToolStripStatusLabel tsslBlank;
        private System.Windows.Forms.ToolStripStatusLabel tsslOther;
        private System.Windows.Forms.ToolStripStatusLabel tsslCapsLock;
        private System.Windows.Forms.ToolStripStatusLabel tsslNumLock;
        private System.Windows.Forms.ToolStripStatusLabel tsslScrollLock;
        private System.Windows.Forms.ContextMenuStrip contextMenuDGV;
        private System.Windows.Forms.ToolStripMenuItem tsUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsCut;
        private System.Windows.Forms.ToolStripMenuItem tsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsNewGroup;
        private System.Windows.Forms.ToolStripMenuItem tsAddressAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsAddressDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsDetails;
        private System.Windows.Forms.ToolStripMenuItem tsEmail;
        private System.Windows.Forms.ToolStripMenuItem tsIFax;
        private System.Windows.Forms.ToolStripMenuItem tsFax;
        private System.Windows.Forms.ToolStripMenuItem tsFile;
        /// <summary>
        /// Unlike the other control fields, this one is public, so code outside this class can
        /// reach it directly. Its type is DataGridViewEx, not the stock DataGridView.
        /// </summary>
        public DataGridViewEx dgvMain;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCsvExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripMenuItem tsIPFax;
        private System.Windows.Forms.ToolStripButton tsbPersonal;
        private System.Windows.Forms.ToolStripButton tsbUserGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPersonal;
        private System.Windows.Forms.ToolStripMenuItem mnuItemUserGroup;
        private System.Windows.Forms.ToolStripMenuItem tsNewPersonalGroup;
        private System.Windows.Forms.ToolStripMenuItem tsNewUserGroup;

        private SettingInfo _sInfo;
        private AddressList _addrList;

        /// <summary>
        /// This Point array and the two public string arrays below start as null. Each must be
        /// assigned before it is indexed, or a NullReferenceException follows.
        /// </summary>
        private Point[] m_pUndo;
        public string[] m_undoVal;
        public string[] m_selectVal;
        /// <summary>
        /// Keys is a flags enum, so each of these three fields can hold a key code combined with
        /// modifiers such as Control. Until one is assigned, it holds Keys.None.
        /// </summary>
        private Keys m_CutKey;
        private Keys m_CopyKey;
        private Keys m_PasteKey;

        /// <summary>
        /// Every bool flag in this group starts false, and both int indexes start at 0. Any code
        /// that reads them before they are set sees those default values.
        /// </summary>
        private bool _chgFlg;
        private bool _finPageLoad;
        private string _argFilePath;
        /// <summary>
        /// This field and _openAsOneTouch are public, so other classes can set them as well as this
        /// form.
        /// </summary>
        public bool _noChange;
        private bool _noCheck;
        private bool _noDelete;
        private bool _noChangedAddressNoList;
        private int _beforeTscAddressNoIndex;
        private int _beforeTscKindIndex;

        public bool _openAsOneTouch;

        protected override void Dispose(bool disposing)
        {
            // disposing is true only when Dispose is called explicitly. On the finalizer path,
            // managed objects such as components must not be touched. The null check covers a form
            // whose container was never assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This call runs last and on both paths. That way the base Form still releases its
            // window handle and its child controls after the container has been freed.
            base.Dispose(disposing);
        }
    }
}
