using System;

namespace ProXL
{
    public partial class Ribbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab ProXL;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grRange;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grFunctions;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grInformation;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSendErrorMessage;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSentIdea;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCheckUpdates;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAbout;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnActivate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnManagerSheet;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCurrency;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnFunctionApply;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCompareTables;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnPastOnlyValue;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMergeSaveText;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUniqueList;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCalendar;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnA1R1C1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCreateCommentList;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnPrintScreen;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button8;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCrossSelectionEnabled;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCrossSelectionDisabled;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCrossSelectionSettings;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnColorMap;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnColorMapOff;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnShowColorMapSettings;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnShowAllRelation;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHideAllRelation;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnColorRange;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMoneyInWordsRu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMoneyInWordsEn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMoneyInWordsUk;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDeclinationText;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDeclinationFIO;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button25;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button26;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button27;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button28;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnGetApiKey;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTranslateRange;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTextUCase;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTextLCase;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTextLikeSentense;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTextUCaseFirst;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTextChangeCase;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDeleteDoubleSpace;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnFillEmptyCells;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnInserEmptyRows;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnInserEmptyColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUnlinkWorkBooks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUnlinkRange;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUpdateLinks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnInterchangeColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnInterchangeRows;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnInterchangeRange;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHideRows;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDeleteEmptyRows;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDeleteEmptyColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnManagerBook;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnManagerName;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnManagerStyle;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnBackupCancel;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOpenCurrentFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCopyLink;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHoldFormulas;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnFormulaToComment;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator8;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSplitIntoSheets;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTransformTable;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnNormalize;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnColorDuplicates;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOrganizationByINN;

        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnChartToImg;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDeleteFilteredRows;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnImgToCell;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSearchPanel;

        private MS.Programs.Program Program
        {
            get { return Globals.ThisAddIn.Program; }
        }

        private void Ribbon_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
        }
        private readonly Interaction.CommandsRunner _runner = new Interaction.CommandsRunner();

        public Ribbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
            AddFunctionButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddFunctionButtons()
        {
            var panelXmlDoc = new System.Xml.XmlDocument();
            panelXmlDoc.LoadXml(Properties.Resources.RibbonFunctionButtons);
            System.Xml.XmlElement root = panelXmlDoc.DocumentElement;
            if (root != null)
                foreach (System.Xml.XmlElement panelElements in root)
                {
                    System.Xml.XmlNode panelNameNode = panelElements.Attributes.GetNamedItem("Name");
                    foreach (System.Xml.XmlNode button in panelElements.ChildNodes)
                    {
                        if (button.Name == "Button")
                        {
                            Microsoft.Office.Tools.Ribbon.RibbonControl item = CreateButton(button);
                            AddElementsToFunctionsMenu(panelNameNode.Value, item);
                        }
                        if (button.Name == "Menu")
                        {
                            Microsoft.Office.Tools.Ribbon.RibbonMenu nMenu = Factory.CreateRibbonMenu();
                            AddElementsToFunctionsMenu(panelNameNode.Value, nMenu);
                            System.Xml.XmlNode attrName = button.Attributes.GetNamedItem("Name");
                            System.Xml.XmlNode attrLabel = button.Attributes.GetNamedItem("Label");
                            nMenu.Name = attrName.Value;
                            nMenu.Label = attrLabel.Value;
                            foreach (System.Xml.XmlNode mButton in button.ChildNodes)
                            {
                                Microsoft.Office.Tools.Ribbon.RibbonButton item = CreateButton(mButton);
                                nMenu.Items.Add(item);
                            }
                        }
                    }
                }
        }

        private Microsoft.Office.Tools.Ribbon.RibbonButton CreateButton(System.Xml.XmlNode nodeBtn)
        {
            Microsoft.Office.Tools.Ribbon.RibbonButton nButton = Factory.CreateRibbonButton();
            System.Xml.XmlNode attrName = nodeBtn.Attributes.GetNamedItem("Name");
            System.Xml.XmlNode attrDescription = nodeBtn.Attributes.GetNamedItem("Description");
            System.Xml.XmlNode attrImage = nodeBtn.Attributes.GetNamedItem("Image");
            System.Xml.XmlNode attrLabel = nodeBtn.Attributes.GetNamedItem("Label");
            System.Xml.XmlNode attrScreenTip = nodeBtn.Attributes.GetNamedItem("ScreenTip");
            System.Xml.XmlNode attrSuperTip = nodeBtn.Attributes.GetNamedItem("SuperTip");
            System.Xml.XmlNode attrFuncName = nodeBtn.Attributes.GetNamedItem("FunctionName");
            nButton.Name = attrName.Value;
            nButton.Description = attrDescription?.Value;
            nButton.Label = attrLabel?.Value;
            nButton.ScreenTip = attrScreenTip?.Value;
            nButton.SuperTip = attrSuperTip?.Value;
            nButton.Tag = attrFuncName?.Value;
            nButton.Click += RibbonButton_Click;
            return nButton;
        }

        private void AddElementsToFunctionsMenu(string nameMenu, Microsoft.Office.Tools.Ribbon.RibbonControl control)
        {
            switch (nameMenu)
            {
                case "Text":
                    menuFunctionsText.Items.Add(control);
                    break;

                case "Logic":
                    menuFunctionsLogic.Items.Add(control);
                    break;

                case "Finance":
                    menuFunctionsFinance.Items.Add(control);
                    break;

                case "Date":
                    menuFunctionsDateTime.Items.Add(control);
                    break;

                case "Math":
                    menuFunctionsMath.Items.Add(control);
                    break;

                case "Stat":
                    menuFunctionsStatistic.Items.Add(control);
                    break;

                case "Links":
                    menuFunctionsLinks.Items.Add(control);
                    break;

                case "Info":
                    menuFunctionsInfo.Items.Add(control);
                    break;

                case "Other":
                    menuFunctionsOther.Items.Add(control);
                    break;
            }
        }

        private void RibbonButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Tools.Ribbon.RibbonButton btn = (Microsoft.Office.Tools.Ribbon.RibbonButton) sender;
            new Interaction.FunctionWizard().ShowWizard(btn.Tag.ToString());
        }

        private void FormulaToComment_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.FormulaToComment();
        }

        private void HoldFormulas_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowHoldFormulas();
        }

        private void MoneyInWordsRu_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowMoneyInWordsRu();
        }
        private void Currency_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmCurrency();
        }

        private void TranslateRange_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmTranslateRange();
        }

        private void GetApiKey_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmGetTranslateApiKey();
        }

        private void FunctionApply(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmUseFormulas();
        }

        private void SplitIntoSheets_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmSplitIntoSheets();
        }
        private void TransformTable_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmTrasformTable();
        }

        private void Normalize_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmNormalizeTable();
        }

        private void CompareTables_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmMatching();
        }

        private void CrossSelectionEnabled_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.CrossSelectionEnabled();
        }

        private void CrossSelectionDisabled_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.CrossSelectionDisabled();
        }

        private void CrossSelectionSettings_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmCrossSelectionSettings();
        }

        private void ColorMap_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ColorMap();
        }

        private void ColorMapOff_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ColorMapOff();
        }

        private void ColorMapSettings_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmColorMapSettings();
        }

        private void ShowAllRelation(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowAllRelation();
        }

        private void HideAllRelation(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.HideAllRelation();
        }

        private void ColorRange_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmColorRange();
        }

        private void SearchPanel_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Interaction.PanelsShower.SearchShower();
        }

        private void MergeSaveText_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmMergeSaveText();
        }

        private void TextUCase(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.TextUCase();
        }

        private void TextLCase(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.TextLCase();
        }

        private void TextLikeSentense(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.TextLikeSentense();
        }

        private void TextUCaseFirst(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.TextUCaseFirst();
        }

        private void TextChangeCase(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.TextChangeCase();
        }

        private void DeleteDoubleSpace(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.DeleteDoubleSpace();
        }

        private void OrganizationByINN_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmOrganizationByINN();
        }

        private void ImgToCell_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ImageToCell();
        }

        private void ChartToImg_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ChartToImg();
        }

        private void PastValue(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.PasteOnlyValues();
        }

        private void FillEmptyCells(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmFillEmptyCells();
        }

        private void InserEmptyRows_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmInsertEmptyRows();
        }

        private void InserEmptyColumns_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmInsertEmptyColumns();
        }

        private void Calendar_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Interaction.PanelsShower.CalendarShower();
        }

        private void UniqueList_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmUniqueList();
        }

        private void ColorDuplicates_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmColorDuplicate();
        }

        private void UpdateLinks_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.UpdateLinks();
        }

        private void UnlinkWorkBooks_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.UnlinkWorkBooks();
        }

        private void UnlinkRange_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.UnlinkRange();
        }

        private void InterchangeColumns(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.InterchangeColumns();
        }

        private void InterchangeRows(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.InterchangeRows();
        }

        private void InterchangeRange(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.InterchangeRange();
        }

        private void HideRows_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmHideRows();
        }

        private void DeleteEmptyRows(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.DeleteEmptyRows();
        }

        private void DeleteEmptyColumns(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.DeleteEmptyColumns();
        }

        private void DeleteFilteredRows_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.DeleteFilteredRows();
        }

        private void ManagerBook_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmBooksManager();
        }

        private void ManagerSheet(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmSheetsManager();
        }

        private void ManagerStyle_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmStylesManager();
        }

        private void ManagerName_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmNamesManager();
        }

        private void A1R1C1(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.A1R1C1();
        }

        private void CreateCommentList(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.CommentsToSheet();
        }

        private void RangeToImage(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.PrintScreen();
        }

        public static event EventHandler OnCancel;

        private void Backup_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmBackup();
        }

        private void BackupCancel_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            OnCancel?.Invoke(this, EventArgs.Empty);
        }

        private void ImportSheets_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.ShowFrmSheetsImport();
        }

        private void CopyLink_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.CopyFileLink();
        }

        private void OpenCurrentFolder_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            _runner.OpenCurrentFolder();
        }

        private void SendError(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Program.SendError();
        }

        private void SentIdea(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Program.SendIdea();
        }

        private async void CheckUpdates(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            await Program.CheckAndUpdate();
        }

        private void About(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Program.ShowFormAbout();
        }

        private void Activate(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Program.ShowFormActivate();
        }

        #region "Дизайнер"

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon));
            this.ProXL = this.Factory.CreateRibbonTab();
            this.grFunctions = this.Factory.CreateRibbonGroup();
            this.menuFunctions = this.Factory.CreateRibbonMenu();
            this.menuFunctionsText = this.Factory.CreateRibbonMenu();
            this.menuFunctionsLogic = this.Factory.CreateRibbonMenu();
            this.menuFunctionsFinance = this.Factory.CreateRibbonMenu();
            this.menuFunctionsDateTime = this.Factory.CreateRibbonMenu();
            this.menuFunctionsMath = this.Factory.CreateRibbonMenu();
            this.menuFunctionsLinks = this.Factory.CreateRibbonMenu();
            this.menuFunctionsStatistic = this.Factory.CreateRibbonMenu();
            this.menuFunctionsInfo = this.Factory.CreateRibbonMenu();
            this.menuFunctionsOther = this.Factory.CreateRibbonMenu();
            this.separator8 = this.Factory.CreateRibbonSeparator();
            this.btnHoldFormulas = this.Factory.CreateRibbonButton();
            this.btnFormulaToComment = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.menuMoneyInWords = this.Factory.CreateRibbonMenu();
            this.btnMoneyInWordsRu = this.Factory.CreateRibbonButton();
            this.btnMoneyInWordsEn = this.Factory.CreateRibbonButton();
            this.btnMoneyInWordsUk = this.Factory.CreateRibbonButton();
            this.menuDeclination = this.Factory.CreateRibbonMenu();
            this.btnDeclinationText = this.Factory.CreateRibbonButton();
            this.btnDeclinationFIO = this.Factory.CreateRibbonButton();
            this.button25 = this.Factory.CreateRibbonButton();
            this.btnCurrency = this.Factory.CreateRibbonButton();
            this.menuTranslate = this.Factory.CreateRibbonMenu();
            this.btnTranslateRange = this.Factory.CreateRibbonButton();
            this.button26 = this.Factory.CreateRibbonButton();
            this.button27 = this.Factory.CreateRibbonButton();
            this.button28 = this.Factory.CreateRibbonButton();
            this.separator7 = this.Factory.CreateRibbonSeparator();
            this.btnGetApiKey = this.Factory.CreateRibbonButton();
            this.btnFunctionApply = this.Factory.CreateRibbonButton();
            this.grRange = this.Factory.CreateRibbonGroup();
            this.menu3 = this.Factory.CreateRibbonMenu();
            this.btnCompareTables = this.Factory.CreateRibbonButton();
            this.btnTransformTable = this.Factory.CreateRibbonButton();
            this.btnSplitIntoSheets = this.Factory.CreateRibbonButton();
            this.btnNormalize = this.Factory.CreateRibbonButton();
            this.menuBacklight = this.Factory.CreateRibbonMenu();
            this.btnCrossSelectionEnabled = this.Factory.CreateRibbonButton();
            this.btnCrossSelectionDisabled = this.Factory.CreateRibbonButton();
            this.btnCrossSelectionSettings = this.Factory.CreateRibbonButton();
            this.separator4 = this.Factory.CreateRibbonSeparator();
            this.btnColorMap = this.Factory.CreateRibbonButton();
            this.btnColorMapOff = this.Factory.CreateRibbonButton();
            this.btnShowColorMapSettings = this.Factory.CreateRibbonButton();
            this.separator5 = this.Factory.CreateRibbonSeparator();
            this.btnShowAllRelation = this.Factory.CreateRibbonButton();
            this.btnHideAllRelation = this.Factory.CreateRibbonButton();
            this.separator6 = this.Factory.CreateRibbonSeparator();
            this.btnSearchPanel = this.Factory.CreateRibbonButton();
            this.btnColorRange = this.Factory.CreateRibbonButton();
            this.btnMergeSaveText = this.Factory.CreateRibbonButton();
            this.menu1 = this.Factory.CreateRibbonMenu();
            this.menu7 = this.Factory.CreateRibbonMenu();
            this.btnTextUCase = this.Factory.CreateRibbonButton();
            this.btnTextLCase = this.Factory.CreateRibbonButton();
            this.btnTextLikeSentense = this.Factory.CreateRibbonButton();
            this.btnTextUCaseFirst = this.Factory.CreateRibbonButton();
            this.btnTextChangeCase = this.Factory.CreateRibbonButton();
            this.btnDeleteDoubleSpace = this.Factory.CreateRibbonButton();
            this.btnOrganizationByINN = this.Factory.CreateRibbonButton();
            this.menu9 = this.Factory.CreateRibbonMenu();
            this.btnImgToCell = this.Factory.CreateRibbonButton();
            this.btnChartToImg = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.menu2 = this.Factory.CreateRibbonMenu();
            this.btnPastOnlyValue = this.Factory.CreateRibbonButton();
            this.btnFillEmptyCells = this.Factory.CreateRibbonButton();
            this.btnInserEmptyRows = this.Factory.CreateRibbonButton();
            this.btnInserEmptyColumns = this.Factory.CreateRibbonButton();
            this.btnCalendar = this.Factory.CreateRibbonButton();
            this.btnUniqueList = this.Factory.CreateRibbonButton();
            this.btnColorDuplicates = this.Factory.CreateRibbonButton();
            this.menuLinks = this.Factory.CreateRibbonMenu();
            this.btnUpdateLinks = this.Factory.CreateRibbonButton();
            this.btnUnlinkWorkBooks = this.Factory.CreateRibbonButton();
            this.btnUnlinkRange = this.Factory.CreateRibbonButton();
            this.menu4 = this.Factory.CreateRibbonMenu();
            this.btnInterchangeColumns = this.Factory.CreateRibbonButton();
            this.btnInterchangeRows = this.Factory.CreateRibbonButton();
            this.btnInterchangeRange = this.Factory.CreateRibbonButton();
            this.menu5 = this.Factory.CreateRibbonMenu();
            this.btnHideRows = this.Factory.CreateRibbonButton();
            this.btnDeleteFilteredRows = this.Factory.CreateRibbonButton();
            this.btnDeleteEmptyRows = this.Factory.CreateRibbonButton();
            this.btnDeleteEmptyColumns = this.Factory.CreateRibbonButton();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.menuManagers = this.Factory.CreateRibbonMenu();
            this.btnManagerBook = this.Factory.CreateRibbonButton();
            this.btnManagerSheet = this.Factory.CreateRibbonButton();
            this.btnManagerName = this.Factory.CreateRibbonButton();
            this.btnManagerStyle = this.Factory.CreateRibbonButton();
            this.btnA1R1C1 = this.Factory.CreateRibbonButton();
            this.btnCreateCommentList = this.Factory.CreateRibbonButton();
            this.btnPrintScreen = this.Factory.CreateRibbonButton();
            this.separator3 = this.Factory.CreateRibbonSeparator();
            this.sbtnBackup = this.Factory.CreateRibbonSplitButton();
            this.btnBackupCancel = this.Factory.CreateRibbonButton();
            this.button8 = this.Factory.CreateRibbonButton();
            this.menu6 = this.Factory.CreateRibbonMenu();
            this.btnOpenCurrentFolder = this.Factory.CreateRibbonButton();
            this.btnCopyLink = this.Factory.CreateRibbonButton();
            this.grInformation = this.Factory.CreateRibbonGroup();
            this.menuInformation = this.Factory.CreateRibbonMenu();
            this.btnSendErrorMessage = this.Factory.CreateRibbonButton();
            this.btnSentIdea = this.Factory.CreateRibbonButton();
            this.btnCheckUpdates = this.Factory.CreateRibbonButton();
            this.btnAbout = this.Factory.CreateRibbonButton();
            this.btnActivate = this.Factory.CreateRibbonButton();
            this.ProXL.SuspendLayout();
            this.grFunctions.SuspendLayout();
            this.grRange.SuspendLayout();
            this.group1.SuspendLayout();
            this.grInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProXL
            // 
            this.ProXL.Groups.Add(this.grFunctions);
            this.ProXL.Groups.Add(this.grRange);
            this.ProXL.Groups.Add(this.group1);
            this.ProXL.Groups.Add(this.grInformation);
            this.ProXL.Label = "ProXL";
            this.ProXL.Name = "ProXL";
            // 
            // grFunctions
            // 
            this.grFunctions.Items.Add(this.menuFunctions);
            this.grFunctions.Items.Add(this.separator1);
            this.grFunctions.Items.Add(this.menuMoneyInWords);
            this.grFunctions.Items.Add(this.menuDeclination);
            this.grFunctions.Items.Add(this.btnCurrency);
            this.grFunctions.Items.Add(this.menuTranslate);
            this.grFunctions.Items.Add(this.btnFunctionApply);
            this.grFunctions.Label = "Функции";
            this.grFunctions.Name = "grFunctions";
            // 
            // menuFunctions
            // 
            this.menuFunctions.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuFunctions.Image = global::ProXL.Properties.Resources.function;
            this.menuFunctions.Items.Add(this.menuFunctionsText);
            this.menuFunctions.Items.Add(this.menuFunctionsLogic);
            this.menuFunctions.Items.Add(this.menuFunctionsFinance);
            this.menuFunctions.Items.Add(this.menuFunctionsDateTime);
            this.menuFunctions.Items.Add(this.menuFunctionsMath);
            this.menuFunctions.Items.Add(this.menuFunctionsLinks);
            this.menuFunctions.Items.Add(this.menuFunctionsStatistic);
            this.menuFunctions.Items.Add(this.menuFunctionsInfo);
            this.menuFunctions.Items.Add(this.menuFunctionsOther);
            this.menuFunctions.Items.Add(this.separator8);
            this.menuFunctions.Items.Add(this.btnHoldFormulas);
            this.menuFunctions.Items.Add(this.btnFormulaToComment);
            this.menuFunctions.Label = "Функции";
            this.menuFunctions.Name = "menuFunctions";
            this.menuFunctions.ShowImage = true;
            // 
            // menuFunctionsText
            // 
            this.menuFunctionsText.Image = global::ProXL.Properties.Resources.alphabet;
            this.menuFunctionsText.Label = "Текстовые";
            this.menuFunctionsText.Name = "menuFunctionsText";
            this.menuFunctionsText.ShowImage = true;
            // 
            // menuFunctionsLogic
            // 
            this.menuFunctionsLogic.Image = global::ProXL.Properties.Resources.register;
            this.menuFunctionsLogic.Label = "Логические";
            this.menuFunctionsLogic.Name = "menuFunctionsLogic";
            this.menuFunctionsLogic.ShowImage = true;
            // 
            // menuFunctionsFinance
            // 
            this.menuFunctionsFinance.Image = global::ProXL.Properties.Resources.money;
            this.menuFunctionsFinance.Label = "Финансовые";
            this.menuFunctionsFinance.Name = "menuFunctionsFinance";
            this.menuFunctionsFinance.ShowImage = true;
            // 
            // menuFunctionsDateTime
            // 
            this.menuFunctionsDateTime.Image = global::ProXL.Properties.Resources.calendar;
            this.menuFunctionsDateTime.Label = "Дата и время";
            this.menuFunctionsDateTime.Name = "menuFunctionsDateTime";
            this.menuFunctionsDateTime.ShowImage = true;
            // 
            // menuFunctionsMath
            // 
            this.menuFunctionsMath.Image = global::ProXL.Properties.Resources.math;
            this.menuFunctionsMath.Label = "Математические";
            this.menuFunctionsMath.Name = "menuFunctionsMath";
            this.menuFunctionsMath.ShowImage = true;
            // 
            // menuFunctionsLinks
            // 
            this.menuFunctionsLinks.Image = global::ProXL.Properties.Resources.link_math;
            this.menuFunctionsLinks.Label = "Ссылки и массивы";
            this.menuFunctionsLinks.Name = "menuFunctionsLinks";
            this.menuFunctionsLinks.ShowImage = true;
            // 
            // menuFunctionsStatistic
            // 
            this.menuFunctionsStatistic.Image = global::ProXL.Properties.Resources.math_stat;
            this.menuFunctionsStatistic.Label = "Статистические";
            this.menuFunctionsStatistic.Name = "menuFunctionsStatistic";
            this.menuFunctionsStatistic.ShowImage = true;
            // 
            // menuFunctionsInfo
            // 
            this.menuFunctionsInfo.Image = global::ProXL.Properties.Resources.inform;
            this.menuFunctionsInfo.Label = "Информационные";
            this.menuFunctionsInfo.Name = "menuFunctionsInfo";
            this.menuFunctionsInfo.ShowImage = true;
            // 
            // menuFunctionsOther
            // 
            this.menuFunctionsOther.Image = global::ProXL.Properties.Resources.code;
            this.menuFunctionsOther.Label = "Прочие";
            this.menuFunctionsOther.Name = "menuFunctionsOther";
            this.menuFunctionsOther.ShowImage = true;
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            // 
            // btnHoldFormulas
            // 
            this.btnHoldFormulas.Image = global::ProXL.Properties.Resources.Hold2;
            this.btnHoldFormulas.Label = "Закрепление формул";
            this.btnHoldFormulas.Name = "btnHoldFormulas";
            this.btnHoldFormulas.ShowImage = true;
            this.btnHoldFormulas.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.HoldFormulas_Click);
            // 
            // btnFormulaToComment
            // 
            this.btnFormulaToComment.Image = global::ProXL.Properties.Resources.formula_to_comment;
            this.btnFormulaToComment.Label = "Записать формулу в комментарий";
            this.btnFormulaToComment.Name = "btnFormulaToComment";
            this.btnFormulaToComment.ShowImage = true;
            this.btnFormulaToComment.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FormulaToComment_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // menuMoneyInWords
            // 
            this.menuMoneyInWords.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuMoneyInWords.Image = global::ProXL.Properties.Resources.HundredDollarBill;
            this.menuMoneyInWords.Items.Add(this.btnMoneyInWordsRu);
            this.menuMoneyInWords.Items.Add(this.btnMoneyInWordsEn);
            this.menuMoneyInWords.Items.Add(this.btnMoneyInWordsUk);
            this.menuMoneyInWords.Label = "Сумма прописью";
            this.menuMoneyInWords.Name = "menuMoneyInWords";
            this.menuMoneyInWords.ShowImage = true;
            // 
            // btnMoneyInWordsRu
            // 
            this.btnMoneyInWordsRu.Image = global::ProXL.Properties.Resources.RF;
            this.btnMoneyInWordsRu.Label = "Русский";
            this.btnMoneyInWordsRu.Name = "btnMoneyInWordsRu";
            this.btnMoneyInWordsRu.ShowImage = true;
            this.btnMoneyInWordsRu.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.MoneyInWordsRu_Click);
            // 
            // btnMoneyInWordsEn
            // 
            this.btnMoneyInWordsEn.Enabled = false;
            this.btnMoneyInWordsEn.Image = global::ProXL.Properties.Resources.England;
            this.btnMoneyInWordsEn.Label = "Английский";
            this.btnMoneyInWordsEn.Name = "btnMoneyInWordsEn";
            this.btnMoneyInWordsEn.ShowImage = true;
            // 
            // btnMoneyInWordsUk
            // 
            this.btnMoneyInWordsUk.Enabled = false;
            this.btnMoneyInWordsUk.Image = global::ProXL.Properties.Resources.Ukraine;
            this.btnMoneyInWordsUk.Label = "Украинский";
            this.btnMoneyInWordsUk.Name = "btnMoneyInWordsUk";
            this.btnMoneyInWordsUk.ShowImage = true;
            // 
            // menuDeclination
            // 
            this.menuDeclination.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuDeclination.Image = global::ProXL.Properties.Resources.pad;
            this.menuDeclination.Items.Add(this.btnDeclinationText);
            this.menuDeclination.Items.Add(this.btnDeclinationFIO);
            this.menuDeclination.Items.Add(this.button25);
            this.menuDeclination.Label = "Склонение";
            this.menuDeclination.Name = "menuDeclination";
            this.menuDeclination.ShowImage = true;
            // 
            // btnDeclinationText
            // 
            this.btnDeclinationText.Image = global::ProXL.Properties.Resources.decline;
            this.btnDeclinationText.Label = "СклонениеФраз";
            this.btnDeclinationText.Name = "btnDeclinationText";
            this.btnDeclinationText.ShowImage = true;
            this.btnDeclinationText.Tag = "DeclensionPhrase";
            this.btnDeclinationText.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RibbonButton_Click);
            // 
            // btnDeclinationFIO
            // 
            this.btnDeclinationFIO.Image = global::ProXL.Properties.Resources.decline2;
            this.btnDeclinationFIO.Label = "СклонениеФИО";
            this.btnDeclinationFIO.Name = "btnDeclinationFIO";
            this.btnDeclinationFIO.ShowImage = true;
            this.btnDeclinationFIO.Tag = "DeclensionFIO";
            this.btnDeclinationFIO.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RibbonButton_Click);
            // 
            // button25
            // 
            this.button25.Enabled = false;
            this.button25.Image = global::ProXL.Properties.Resources.Ukraine;
            this.button25.Label = "СклонениеUA";
            this.button25.Name = "button25";
            this.button25.ShowImage = true;
            this.button25.Tag = "СклонениеUA";
            this.button25.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RibbonButton_Click);
            // 
            // btnCurrency
            // 
            this.btnCurrency.Image = global::ProXL.Properties.Resources.currency_change_128;
            this.btnCurrency.Label = "Курс валюты";
            this.btnCurrency.Name = "btnCurrency";
            this.btnCurrency.ShowImage = true;
            this.btnCurrency.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Currency_Click);
            // 
            // menuTranslate
            // 
            this.menuTranslate.Image = global::ProXL.Properties.Resources.lang;
            this.menuTranslate.Items.Add(this.btnTranslateRange);
            this.menuTranslate.Items.Add(this.button26);
            this.menuTranslate.Items.Add(this.button27);
            this.menuTranslate.Items.Add(this.button28);
            this.menuTranslate.Items.Add(this.separator7);
            this.menuTranslate.Items.Add(this.btnGetApiKey);
            this.menuTranslate.Label = "Перевод";
            this.menuTranslate.Name = "menuTranslate";
            this.menuTranslate.ShowImage = true;
            // 
            // btnTranslateRange
            // 
            this.btnTranslateRange.Label = "Перевод диапазона ячеек";
            this.btnTranslateRange.Name = "btnTranslateRange";
            this.btnTranslateRange.ShowImage = true;
            this.btnTranslateRange.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TranslateRange_Click);
            // 
            // button26
            // 
            this.button26.Image = global::ProXL.Properties.Resources.Translate;
            this.button26.Label = "Перевод";
            this.button26.Name = "button26";
            this.button26.ShowImage = true;
            this.button26.Tag = "Translate";
            this.button26.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RibbonButton_Click);
            // 
            // button27
            // 
            this.button27.Image = global::ProXL.Properties.Resources.Translate1;
            this.button27.Label = "ПереводRu";
            this.button27.Name = "button27";
            this.button27.ShowImage = true;
            this.button27.Tag = "TranslateRu";
            this.button27.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RibbonButton_Click);
            // 
            // button28
            // 
            this.button28.Image = global::ProXL.Properties.Resources.Translate2;
            this.button28.Label = "ПереводEn";
            this.button28.Name = "button28";
            this.button28.ShowImage = true;
            this.button28.Tag = "TranslateEn";
            this.button28.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RibbonButton_Click);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            // 
            // btnGetApiKey
            // 
            this.btnGetApiKey.Image = global::ProXL.Properties.Resources.web_key;
            this.btnGetApiKey.Label = "Ключ API";
            this.btnGetApiKey.Name = "btnGetApiKey";
            this.btnGetApiKey.ShowImage = true;
            this.btnGetApiKey.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.GetApiKey_Click);
            // 
            // btnFunctionApply
            // 
            this.btnFunctionApply.Image = global::ProXL.Properties.Resources.function_apply;
            this.btnFunctionApply.Label = "Формула";
            this.btnFunctionApply.Name = "btnFunctionApply";
            this.btnFunctionApply.ShowImage = true;
            this.btnFunctionApply.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FunctionApply);
            // 
            // grRange
            // 
            this.grRange.Items.Add(this.menu3);
            this.grRange.Items.Add(this.menuBacklight);
            this.grRange.Items.Add(this.btnMergeSaveText);
            this.grRange.Items.Add(this.menu1);
            this.grRange.Items.Add(this.btnOrganizationByINN);
            this.grRange.Items.Add(this.menu9);
            this.grRange.Items.Add(this.separator2);
            this.grRange.Items.Add(this.menu2);
            this.grRange.Items.Add(this.btnUniqueList);
            this.grRange.Items.Add(this.btnColorDuplicates);
            this.grRange.Items.Add(this.menuLinks);
            this.grRange.Items.Add(this.menu4);
            this.grRange.Items.Add(this.menu5);
            this.grRange.Label = "Ячейки и диапазоны";
            this.grRange.Name = "grRange";
            // 
            // menu3
            // 
            this.menu3.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menu3.Image = global::ProXL.Properties.Resources.database;
            this.menu3.Items.Add(this.btnCompareTables);
            this.menu3.Items.Add(this.btnTransformTable);
            this.menu3.Items.Add(this.btnSplitIntoSheets);
            this.menu3.Items.Add(this.btnNormalize);
            this.menu3.Label = "Работа с таблицами";
            this.menu3.Name = "menu3";
            this.menu3.ShowImage = true;
            // 
            // btnCompareTables
            // 
            this.btnCompareTables.Image = global::ProXL.Properties.Resources.KisumeCompare;
            this.btnCompareTables.Label = "Сравнить таблицы";
            this.btnCompareTables.Name = "btnCompareTables";
            this.btnCompareTables.ShowImage = true;
            this.btnCompareTables.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CompareTables_Click);
            // 
            // btnTransformTable
            // 
            this.btnTransformTable.Image = (System.Drawing.Image)resources.GetObject("btnTransformTable.Image");
            this.btnTransformTable.Label = "Трансформация таблицы";
            this.btnTransformTable.Name = "btnTransformTable";
            this.btnTransformTable.ShowImage = true;
            this.btnTransformTable.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TransformTable_Click);
            // 
            // btnSplitIntoSheets
            // 
            this.btnSplitIntoSheets.Image = global::ProXL.Properties.Resources.Split;
            this.btnSplitIntoSheets.Label = "Разделение по листам";
            this.btnSplitIntoSheets.Name = "btnSplitIntoSheets";
            this.btnSplitIntoSheets.ShowImage = true;
            this.btnSplitIntoSheets.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SplitIntoSheets_Click);
            // 
            // btnNormalize
            // 
            this.btnNormalize.Image = global::ProXL.Properties.Resources.Normalize;
            this.btnNormalize.Label = "Плоская таблица";
            this.btnNormalize.Name = "btnNormalize";
            this.btnNormalize.ShowImage = true;
            this.btnNormalize.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Normalize_Click);
            // 
            // menuBacklight
            // 
            this.menuBacklight.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuBacklight.Image = global::ProXL.Properties.Resources.AutoConnect;
            this.menuBacklight.Items.Add(this.btnCrossSelectionEnabled);
            this.menuBacklight.Items.Add(this.btnCrossSelectionDisabled);
            this.menuBacklight.Items.Add(this.btnCrossSelectionSettings);
            this.menuBacklight.Items.Add(this.separator4);
            this.menuBacklight.Items.Add(this.btnColorMap);
            this.menuBacklight.Items.Add(this.btnColorMapOff);
            this.menuBacklight.Items.Add(this.btnShowColorMapSettings);
            this.menuBacklight.Items.Add(this.separator5);
            this.menuBacklight.Items.Add(this.btnShowAllRelation);
            this.menuBacklight.Items.Add(this.btnHideAllRelation);
            this.menuBacklight.Items.Add(this.separator6);
            this.menuBacklight.Items.Add(this.btnSearchPanel);
            this.menuBacklight.Items.Add(this.btnColorRange);
            this.menuBacklight.Label = "Подсветка";
            this.menuBacklight.Name = "menuBacklight";
            this.menuBacklight.ShowImage = true;
            // 
            // btnCrossSelectionEnabled
            // 
            this.btnCrossSelectionEnabled.Image = global::ProXL.Properties.Resources.Backlight1;
            this.btnCrossSelectionEnabled.Label = "Включить перекрестное выделение";
            this.btnCrossSelectionEnabled.Name = "btnCrossSelectionEnabled";
            this.btnCrossSelectionEnabled.ShowImage = true;
            this.btnCrossSelectionEnabled.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CrossSelectionEnabled_Click);
            // 
            // btnCrossSelectionDisabled
            // 
            this.btnCrossSelectionDisabled.Image = global::ProXL.Properties.Resources.Backlight;
            this.btnCrossSelectionDisabled.Label = "Отключить перекрестное выделение";
            this.btnCrossSelectionDisabled.Name = "btnCrossSelectionDisabled";
            this.btnCrossSelectionDisabled.ShowImage = true;
            this.btnCrossSelectionDisabled.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CrossSelectionDisabled_Click);
            // 
            // btnCrossSelectionSettings
            // 
            this.btnCrossSelectionSettings.Image = global::ProXL.Properties.Resources.Backlight2;
            this.btnCrossSelectionSettings.Label = "Настройка перекретсного выделения";
            this.btnCrossSelectionSettings.Name = "btnCrossSelectionSettings";
            this.btnCrossSelectionSettings.ShowImage = true;
            this.btnCrossSelectionSettings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CrossSelectionSettings_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // btnColorMap
            // 
            this.btnColorMap.Image = global::ProXL.Properties.Resources.color_map;
            this.btnColorMap.Label = "Цветовая карта данных";
            this.btnColorMap.Name = "btnColorMap";
            this.btnColorMap.ShowImage = true;
            this.btnColorMap.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ColorMap_Click);
            // 
            // btnColorMapOff
            // 
            this.btnColorMapOff.Image = global::ProXL.Properties.Resources.color_map_off;
            this.btnColorMapOff.Label = "Отключить цветовую карту данных";
            this.btnColorMapOff.Name = "btnColorMapOff";
            this.btnColorMapOff.ShowImage = true;
            this.btnColorMapOff.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ColorMapOff_Click);
            // 
            // btnShowColorMapSettings
            // 
            this.btnShowColorMapSettings.Image = global::ProXL.Properties.Resources.color_map_settings;
            this.btnShowColorMapSettings.Label = "Настройка карты данных";
            this.btnShowColorMapSettings.Name = "btnShowColorMapSettings";
            this.btnShowColorMapSettings.ShowImage = true;
            this.btnShowColorMapSettings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ColorMapSettings_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // btnShowAllRelation
            // 
            this.btnShowAllRelation.Image = global::ProXL.Properties.Resources.ShowAllRelation;
            this.btnShowAllRelation.Label = "Стрелки зависимостей";
            this.btnShowAllRelation.Name = "btnShowAllRelation";
            this.btnShowAllRelation.ShowImage = true;
            this.btnShowAllRelation.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ShowAllRelation);
            // 
            // btnHideAllRelation
            // 
            this.btnHideAllRelation.Image = global::ProXL.Properties.Resources.HideAllRelation;
            this.btnHideAllRelation.Label = "Отключить стрелки зависимостей";
            this.btnHideAllRelation.Name = "btnHideAllRelation";
            this.btnHideAllRelation.ShowImage = true;
            this.btnHideAllRelation.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.HideAllRelation);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // btnSearchPanel
            // 
            this.btnSearchPanel.Image = global::ProXL.Properties.Resources.SearchPanel;
            this.btnSearchPanel.Label = "Поиск и подсветка";
            this.btnSearchPanel.Name = "btnSearchPanel";
            this.btnSearchPanel.ShowImage = true;
            this.btnSearchPanel.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SearchPanel_Click);
            // 
            // btnColorRange
            // 
            this.btnColorRange.Image = global::ProXL.Properties.Resources.ColorRange;
            this.btnColorRange.Label = "Поочередная заливка";
            this.btnColorRange.Name = "btnColorRange";
            this.btnColorRange.ShowImage = true;
            this.btnColorRange.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ColorRange_Click);
            // 
            // btnMergeSaveText
            // 
            this.btnMergeSaveText.Image = global::ProXL.Properties.Resources.Sum;
            this.btnMergeSaveText.Label = "Объединить ячейки";
            this.btnMergeSaveText.Name = "btnMergeSaveText";
            this.btnMergeSaveText.ShowImage = true;
            this.btnMergeSaveText.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.MergeSaveText_Click);
            // 
            // menu1
            // 
            this.menu1.Image = global::ProXL.Properties.Resources.Text_noun_578633_cc;
            this.menu1.Items.Add(this.menu7);
            this.menu1.Items.Add(this.btnDeleteDoubleSpace);
            this.menu1.Label = "Работа с текстом";
            this.menu1.Name = "menu1";
            this.menu1.ShowImage = true;
            // 
            // menu7
            // 
            this.menu7.Image = global::ProXL.Properties.Resources.Font;
            this.menu7.Items.Add(this.btnTextUCase);
            this.menu7.Items.Add(this.btnTextLCase);
            this.menu7.Items.Add(this.btnTextLikeSentense);
            this.menu7.Items.Add(this.btnTextUCaseFirst);
            this.menu7.Items.Add(this.btnTextChangeCase);
            this.menu7.Label = "Регистр";
            this.menu7.Name = "menu7";
            this.menu7.ShowImage = true;
            // 
            // btnTextUCase
            // 
            this.btnTextUCase.Image = global::ProXL.Properties.Resources.CAPTEXT;
            this.btnTextUCase.Label = "ВСЕ ПРОПИСНЫЕ";
            this.btnTextUCase.Name = "btnTextUCase";
            this.btnTextUCase.ShowImage = true;
            this.btnTextUCase.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TextUCase);
            // 
            // btnTextLCase
            // 
            this.btnTextLCase.Image = global::ProXL.Properties.Resources.lowtext;
            this.btnTextLCase.Label = "все строчные";
            this.btnTextLCase.Name = "btnTextLCase";
            this.btnTextLCase.ShowImage = true;
            this.btnTextLCase.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TextLCase);
            // 
            // btnTextLikeSentense
            // 
            this.btnTextLikeSentense.Image = global::ProXL.Properties.Resources.SentenceLikeText;
            this.btnTextLikeSentense.Label = "Как в предложениях";
            this.btnTextLikeSentense.Name = "btnTextLikeSentense";
            this.btnTextLikeSentense.ShowImage = true;
            this.btnTextLikeSentense.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TextLikeSentense);
            // 
            // btnTextUCaseFirst
            // 
            this.btnTextUCaseFirst.Image = global::ProXL.Properties.Resources.UppercaseWords;
            this.btnTextUCaseFirst.Label = "Начинать С Прописных";
            this.btnTextUCaseFirst.Name = "btnTextUCaseFirst";
            this.btnTextUCaseFirst.ShowImage = true;
            this.btnTextUCaseFirst.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TextUCaseFirst);
            // 
            // btnTextChangeCase
            // 
            this.btnTextChangeCase.Image = global::ProXL.Properties.Resources.iNVERSE;
            this.btnTextChangeCase.Label = "иЗМЕНИТЬ РЕГИСТР";
            this.btnTextChangeCase.Name = "btnTextChangeCase";
            this.btnTextChangeCase.ShowImage = true;
            this.btnTextChangeCase.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TextChangeCase);
            // 
            // btnDeleteDoubleSpace
            // 
            this.btnDeleteDoubleSpace.Image = global::ProXL.Properties.Resources.DoubleSpace;
            this.btnDeleteDoubleSpace.Label = "Удалить пробелы";
            this.btnDeleteDoubleSpace.Name = "btnDeleteDoubleSpace";
            this.btnDeleteDoubleSpace.ShowImage = true;
            this.btnDeleteDoubleSpace.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DeleteDoubleSpace);
            // 
            // btnOrganizationByINN
            // 
            this.btnOrganizationByINN.Image = global::ProXL.Properties.Resources.Data;
            this.btnOrganizationByINN.Label = "Данные компаний";
            this.btnOrganizationByINN.Name = "btnOrganizationByINN";
            this.btnOrganizationByINN.ShowImage = true;
            this.btnOrganizationByINN.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.OrganizationByINN_Click);
            // 
            // menu9
            // 
            this.menu9.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menu9.Image = global::ProXL.Properties.Resources.Photo;
            this.menu9.Items.Add(this.btnImgToCell);
            this.menu9.Items.Add(this.btnChartToImg);
            this.menu9.Label = "Работа с картинками";
            this.menu9.Name = "menu9";
            this.menu9.ShowImage = true;
            // 
            // btnImgToCell
            // 
            this.btnImgToCell.Image = global::ProXL.Properties.Resources.CellsPhoto;
            this.btnImgToCell.Label = "Вписать выбранные изображения в ячейки";
            this.btnImgToCell.Name = "btnImgToCell";
            this.btnImgToCell.ShowImage = true;
            this.btnImgToCell.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ImgToCell_Click);
            // 
            // btnChartToImg
            // 
            this.btnChartToImg.Image = global::ProXL.Properties.Resources.Chart;
            this.btnChartToImg.Label = "Заменить диаграммы на изображения";
            this.btnChartToImg.Name = "btnChartToImg";
            this.btnChartToImg.ShowImage = true;
            this.btnChartToImg.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ChartToImg_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // menu2
            // 
            this.menu2.Image = global::ProXL.Properties.Resources.Table;
            this.menu2.Items.Add(this.btnPastOnlyValue);
            this.menu2.Items.Add(this.btnFillEmptyCells);
            this.menu2.Items.Add(this.btnInserEmptyRows);
            this.menu2.Items.Add(this.btnInserEmptyColumns);
            this.menu2.Items.Add(this.btnCalendar);
            this.menu2.Label = "Вставить";
            this.menu2.Name = "menu2";
            this.menu2.ShowImage = true;
            // 
            // btnPastOnlyValue
            // 
            this.btnPastOnlyValue.Image = global::ProXL.Properties.Resources.table_refresh;
            this.btnPastOnlyValue.Label = "Вставить значения";
            this.btnPastOnlyValue.Name = "btnPastOnlyValue";
            this.btnPastOnlyValue.ShowImage = true;
            this.btnPastOnlyValue.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.PastValue);
            // 
            // btnFillEmptyCells
            // 
            this.btnFillEmptyCells.Image = global::ProXL.Properties.Resources.ItemPlus;
            this.btnFillEmptyCells.Label = "Заполнить пустые ячейки";
            this.btnFillEmptyCells.Name = "btnFillEmptyCells";
            this.btnFillEmptyCells.ShowImage = true;
            this.btnFillEmptyCells.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FillEmptyCells);
            // 
            // btnInserEmptyRows
            // 
            this.btnInserEmptyRows.Image = global::ProXL.Properties.Resources.table__plus;
            this.btnInserEmptyRows.Label = "Вставить пустые строки";
            this.btnInserEmptyRows.Name = "btnInserEmptyRows";
            this.btnInserEmptyRows.ShowImage = true;
            this.btnInserEmptyRows.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.InserEmptyRows_Click);
            // 
            // btnInserEmptyColumns
            // 
            this.btnInserEmptyColumns.Image = global::ProXL.Properties.Resources.table1__plus;
            this.btnInserEmptyColumns.Label = "Вставить пустые столбцы";
            this.btnInserEmptyColumns.Name = "btnInserEmptyColumns";
            this.btnInserEmptyColumns.ShowImage = true;
            this.btnInserEmptyColumns.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.InserEmptyColumns_Click);
            // 
            // btnCalendar
            // 
            this.btnCalendar.Image = global::ProXL.Properties.Resources.DateTime32;
            this.btnCalendar.Label = "Календарь";
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.ShowImage = true;
            this.btnCalendar.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Calendar_Click);
            // 
            // btnUniqueList
            // 
            this.btnUniqueList.Image = global::ProXL.Properties.Resources.UniqueList;
            this.btnUniqueList.Label = "Уникальные";
            this.btnUniqueList.Name = "btnUniqueList";
            this.btnUniqueList.ShowImage = true;
            this.btnUniqueList.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UniqueList_Click);
            // 
            // btnColorDuplicates
            // 
            this.btnColorDuplicates.Image = global::ProXL.Properties.Resources.ColorDuplicates;
            this.btnColorDuplicates.Label = "Дубликаты";
            this.btnColorDuplicates.Name = "btnColorDuplicates";
            this.btnColorDuplicates.ShowImage = true;
            this.btnColorDuplicates.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ColorDuplicates_Click);
            // 
            // menuLinks
            // 
            this.menuLinks.Image = global::ProXL.Properties.Resources.link;
            this.menuLinks.Items.Add(this.btnUpdateLinks);
            this.menuLinks.Items.Add(this.btnUnlinkWorkBooks);
            this.menuLinks.Items.Add(this.btnUnlinkRange);
            this.menuLinks.Label = "Связи";
            this.menuLinks.Name = "menuLinks";
            this.menuLinks.ShowImage = true;
            // 
            // btnUpdateLinks
            // 
            this.btnUpdateLinks.Image = global::ProXL.Properties.Resources.LINK_U;
            this.btnUpdateLinks.Label = "Обновить все связи в файле";
            this.btnUpdateLinks.Name = "btnUpdateLinks";
            this.btnUpdateLinks.ShowImage = true;
            this.btnUpdateLinks.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UpdateLinks_Click);
            // 
            // btnUnlinkWorkBooks
            // 
            this.btnUnlinkWorkBooks.Image = global::ProXL.Properties.Resources.UNLINK;
            this.btnUnlinkWorkBooks.Label = "Разорвать все связи";
            this.btnUnlinkWorkBooks.Name = "btnUnlinkWorkBooks";
            this.btnUnlinkWorkBooks.ShowImage = true;
            this.btnUnlinkWorkBooks.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UnlinkWorkBooks_Click);
            // 
            // btnUnlinkRange
            // 
            this.btnUnlinkRange.Image = global::ProXL.Properties.Resources.LINK_S;
            this.btnUnlinkRange.Label = "Разорвать связи в выделенном диапазоне";
            this.btnUnlinkRange.Name = "btnUnlinkRange";
            this.btnUnlinkRange.ShowImage = true;
            this.btnUnlinkRange.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UnlinkRange_Click);
            // 
            // menu4
            // 
            this.menu4.Image = global::ProXL.Properties.Resources.ChartRefresh;
            this.menu4.Items.Add(this.btnInterchangeColumns);
            this.menu4.Items.Add(this.btnInterchangeRows);
            this.menu4.Items.Add(this.btnInterchangeRange);
            this.menu4.Label = "Поменять местами";
            this.menu4.Name = "menu4";
            this.menu4.ShowImage = true;
            // 
            // btnInterchangeColumns
            // 
            this.btnInterchangeColumns.Label = "Поменять столбцы";
            this.btnInterchangeColumns.Name = "btnInterchangeColumns";
            this.btnInterchangeColumns.ShowImage = true;
            this.btnInterchangeColumns.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.InterchangeColumns);
            // 
            // btnInterchangeRows
            // 
            this.btnInterchangeRows.Label = "Поменять строки";
            this.btnInterchangeRows.Name = "btnInterchangeRows";
            this.btnInterchangeRows.ShowImage = true;
            this.btnInterchangeRows.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.InterchangeRows);
            // 
            // btnInterchangeRange
            // 
            this.btnInterchangeRange.Label = "Поменять ячейки";
            this.btnInterchangeRange.Name = "btnInterchangeRange";
            this.btnInterchangeRange.ShowImage = true;
            this.btnInterchangeRange.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.InterchangeRange);
            // 
            // menu5
            // 
            this.menu5.Image = global::ProXL.Properties.Resources.table__minus;
            this.menu5.Items.Add(this.btnHideRows);
            this.menu5.Items.Add(this.btnDeleteFilteredRows);
            this.menu5.Items.Add(this.btnDeleteEmptyRows);
            this.menu5.Items.Add(this.btnDeleteEmptyColumns);
            this.menu5.Label = "Пустые области";
            this.menu5.Name = "menu5";
            this.menu5.ShowImage = true;
            // 
            // btnHideRows
            // 
            this.btnHideRows.Image = global::ProXL.Properties.Resources.HideRows;
            this.btnHideRows.Label = "Скрыть пустые строки/столбцы";
            this.btnHideRows.Name = "btnHideRows";
            this.btnHideRows.ShowImage = true;
            this.btnHideRows.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.HideRows_Click);
            // 
            // btnDeleteFilteredRows
            // 
            this.btnDeleteFilteredRows.Image = global::ProXL.Properties.Resources.DeleteHiddenRows;
            this.btnDeleteFilteredRows.Label = "Удалить скрытые строки";
            this.btnDeleteFilteredRows.Name = "btnDeleteFilteredRows";
            this.btnDeleteFilteredRows.ShowImage = true;
            this.btnDeleteFilteredRows.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DeleteFilteredRows_Click);
            // 
            // btnDeleteEmptyRows
            // 
            this.btnDeleteEmptyRows.Image = global::ProXL.Properties.Resources.table_minus_1;
            this.btnDeleteEmptyRows.Label = "Удалить пустые строки";
            this.btnDeleteEmptyRows.Name = "btnDeleteEmptyRows";
            this.btnDeleteEmptyRows.ShowImage = true;
            this.btnDeleteEmptyRows.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DeleteEmptyRows);
            // 
            // btnDeleteEmptyColumns
            // 
            this.btnDeleteEmptyColumns.Image = global::ProXL.Properties.Resources.table1_minus;
            this.btnDeleteEmptyColumns.Label = "Удалить пустые столбцы";
            this.btnDeleteEmptyColumns.Name = "btnDeleteEmptyColumns";
            this.btnDeleteEmptyColumns.ShowImage = true;
            this.btnDeleteEmptyColumns.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DeleteEmptyColumns);
            // 
            // group1
            // 
            this.group1.Items.Add(this.menuManagers);
            this.group1.Items.Add(this.btnA1R1C1);
            this.group1.Items.Add(this.btnCreateCommentList);
            this.group1.Items.Add(this.btnPrintScreen);
            this.group1.Items.Add(this.separator3);
            this.group1.Items.Add(this.sbtnBackup);
            this.group1.Items.Add(this.button8);
            this.group1.Items.Add(this.menu6);
            this.group1.Label = "Работа с файлами";
            this.group1.Name = "group1";
            // 
            // menuManagers
            // 
            this.menuManagers.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuManagers.Image = global::ProXL.Properties.Resources.managers;
            this.menuManagers.Items.Add(this.btnManagerBook);
            this.menuManagers.Items.Add(this.btnManagerSheet);
            this.menuManagers.Items.Add(this.btnManagerName);
            this.menuManagers.Items.Add(this.btnManagerStyle);
            this.menuManagers.Label = "Менеджеры";
            this.menuManagers.Name = "menuManagers";
            this.menuManagers.ShowImage = true;
            // 
            // btnManagerBook
            // 
            this.btnManagerBook.Image = global::ProXL.Properties.Resources.Worksheets;
            this.btnManagerBook.Label = "Менеджер книг";
            this.btnManagerBook.Name = "btnManagerBook";
            this.btnManagerBook.ShowImage = true;
            this.btnManagerBook.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ManagerBook_Click);
            // 
            // btnManagerSheet
            // 
            this.btnManagerSheet.Image = global::ProXL.Properties.Resources.Entity;
            this.btnManagerSheet.Label = "Менеджер листов";
            this.btnManagerSheet.Name = "btnManagerSheet";
            this.btnManagerSheet.ShowImage = true;
            this.btnManagerSheet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ManagerSheet);
            // 
            // btnManagerName
            // 
            this.btnManagerName.Image = global::ProXL.Properties.Resources.Tag;
            this.btnManagerName.Label = "Менеджер имен";
            this.btnManagerName.Name = "btnManagerName";
            this.btnManagerName.ShowImage = true;
            this.btnManagerName.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ManagerName_Click);
            // 
            // btnManagerStyle
            // 
            this.btnManagerStyle.Image = global::ProXL.Properties.Resources.Style;
            this.btnManagerStyle.Label = "Менеджер стилей";
            this.btnManagerStyle.Name = "btnManagerStyle";
            this.btnManagerStyle.ShowImage = true;
            this.btnManagerStyle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ManagerStyle_Click);
            // 
            // btnA1R1C1
            // 
            this.btnA1R1C1.Image = global::ProXL.Properties.Resources.Coordinates;
            this.btnA1R1C1.Label = "Стиль ссылок";
            this.btnA1R1C1.Name = "btnA1R1C1";
            this.btnA1R1C1.ShowImage = true;
            this.btnA1R1C1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.A1R1C1);
            // 
            // btnCreateCommentList
            // 
            this.btnCreateCommentList.Image = global::ProXL.Properties.Resources.CreateCommentList;
            this.btnCreateCommentList.Label = "Примечания";
            this.btnCreateCommentList.Name = "btnCreateCommentList";
            this.btnCreateCommentList.ShowImage = true;
            this.btnCreateCommentList.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CreateCommentList);
            // 
            // btnPrintScreen
            // 
            this.btnPrintScreen.Image = global::ProXL.Properties.Resources.CameraGrey2;
            this.btnPrintScreen.Label = "Скриншот";
            this.btnPrintScreen.Name = "btnPrintScreen";
            this.btnPrintScreen.ShowImage = true;
            this.btnPrintScreen.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RangeToImage);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // sbtnBackup
            // 
            this.sbtnBackup.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.sbtnBackup.Image = global::ProXL.Properties.Resources.backup;
            this.sbtnBackup.Items.Add(this.btnBackupCancel);
            this.sbtnBackup.Label = "Резервное копирование";
            this.sbtnBackup.Name = "sbtnBackup";
            this.sbtnBackup.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Backup_Click);
            // 
            // btnBackupCancel
            // 
            this.btnBackupCancel.Image = global::ProXL.Properties.Resources.restore;
            this.btnBackupCancel.Label = "Отмена резервного копирования";
            this.btnBackupCancel.Name = "btnBackupCancel";
            this.btnBackupCancel.ShowImage = true;
            this.btnBackupCancel.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BackupCancel_Click);
            // 
            // button8
            // 
            this.button8.Image = global::ProXL.Properties.Resources.Region3_128;
            this.button8.Label = "Импорт листов";
            this.button8.Name = "button8";
            this.button8.ShowImage = true;
            this.button8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ImportSheets_Click);
            // 
            // menu6
            // 
            this.menu6.Image = global::ProXL.Properties.Resources.Cabinet;
            this.menu6.Items.Add(this.btnOpenCurrentFolder);
            this.menu6.Items.Add(this.btnCopyLink);
            this.menu6.Label = "Текущий файл";
            this.menu6.Name = "menu6";
            this.menu6.ShowImage = true;
            // 
            // btnOpenCurrentFolder
            // 
            this.btnOpenCurrentFolder.Label = "Открыть текущую папку";
            this.btnOpenCurrentFolder.Name = "btnOpenCurrentFolder";
            this.btnOpenCurrentFolder.ShowImage = true;
            this.btnOpenCurrentFolder.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.OpenCurrentFolder_Click);
            // 
            // btnCopyLink
            // 
            this.btnCopyLink.Image = global::ProXL.Properties.Resources.copy;
            this.btnCopyLink.Label = "Копировать ссылку на файл";
            this.btnCopyLink.Name = "btnCopyLink";
            this.btnCopyLink.ShowImage = true;
            this.btnCopyLink.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CopyLink_Click);
            // 
            // grInformation
            // 
            this.grInformation.Items.Add(this.menuInformation);
            this.grInformation.Label = "О программе";
            this.grInformation.Name = "grInformation";
            // 
            // menuInformation
            // 
            this.menuInformation.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuInformation.Image = global::ProXL.Properties.Resources.B;
            this.menuInformation.Items.Add(this.btnSendErrorMessage);
            this.menuInformation.Items.Add(this.btnSentIdea);
            this.menuInformation.Items.Add(this.btnCheckUpdates);
            this.menuInformation.Items.Add(this.btnAbout);
            this.menuInformation.Items.Add(this.btnActivate);
            this.menuInformation.Label = "Информация";
            this.menuInformation.Name = "menuInformation";
            this.menuInformation.ShowImage = true;
            // 
            // btnSendErrorMessage
            // 
            this.btnSendErrorMessage.Image = global::ProXL.Properties.Resources.BugsB;
            this.btnSendErrorMessage.Label = "Нашли ошибку?";
            this.btnSendErrorMessage.Name = "btnSendErrorMessage";
            this.btnSendErrorMessage.ShowImage = true;
            this.btnSendErrorMessage.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SendError);
            // 
            // btnSentIdea
            // 
            this.btnSentIdea.Image = global::ProXL.Properties.Resources.UpdateWhite;
            this.btnSentIdea.Label = "Есть предложение!";
            this.btnSentIdea.Name = "btnSentIdea";
            this.btnSentIdea.ShowImage = true;
            this.btnSentIdea.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SentIdea);
            // 
            // btnCheckUpdates
            // 
            this.btnCheckUpdates.Image = global::ProXL.Properties.Resources.FileID2;
            this.btnCheckUpdates.Label = "Проверить обновления";
            this.btnCheckUpdates.Name = "btnCheckUpdates";
            this.btnCheckUpdates.ShowImage = true;
            this.btnCheckUpdates.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CheckUpdates);
            // 
            // btnAbout
            // 
            this.btnAbout.Image = global::ProXL.Properties.Resources.UI;
            this.btnAbout.Label = "О программе";
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ShowImage = true;
            this.btnAbout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.About);
            // 
            // btnActivate
            // 
            this.btnActivate.Image = global::ProXL.Properties.Resources.key;
            this.btnActivate.Label = "Активация";
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.ShowImage = true;
            this.btnActivate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Activate);
            // 
            // Ribbon
            // 
            this.Name = "Ribbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.ProXL);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon_Load);
            this.ProXL.ResumeLayout(false);
            this.ProXL.PerformLayout();
            this.grFunctions.ResumeLayout(false);
            this.grFunctions.PerformLayout();
            this.grRange.ResumeLayout(false);
            this.grRange.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.grInformation.ResumeLayout(false);
            this.grInformation.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
