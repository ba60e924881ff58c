using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Data;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Viewer;

namespace obdaDor.Reports.CuttingList
{
    public partial class RptCuttingList : RptMain
    {
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptCuttingList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.linePageTop = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.shapeHeading = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.lblHeading = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCompany = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.linePageTopLeft = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.linePageRight = new GrapeCity.ActiveReports.SectionReportModel.CrossSectionLine();
            this.linePageLeft = new GrapeCity.ActiveReports.SectionReportModel.CrossSectionLine();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.subRptSketch = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.imgSketch = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.subRptProfiles = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptFillings = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptFittings = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.txtBrSt = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtItem = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.subRptFittingsSubGroups = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.txtPosDescription = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPosNotes = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineItemTmp1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineItemTmp2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.subRptGaskets = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptJoints = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptEquipments = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.lineItemTmp3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineItemTmp4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineItemTmp5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.subRptRollers = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.lineItem = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.subRptRollersConfigs = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptFittingsConfigs = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.txtSketchFix = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTmp = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.subRptSills = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptZaluzine = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.lineItemTmp6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.subRptReinforcements = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptItemBarcode = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.linePageFooterTop = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.linePageFooterPages = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.linePageFooterDate = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.reportInfoPages = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.reportInfoDate = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.txtPnRnInfo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.linePageBottom = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupHeaderDok = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtCustomer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineGroupDok = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtDateObject = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPnNotes = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineGroupDok2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.subRptExtraComponents = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.lineGroupDok3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblExtraComponents = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblNotes = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineGroupDok4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineGroupDok5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooterDok = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.lblGeneralData = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineGroupFooterDok = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.rtxtGeneralData = new GrapeCity.ActiveReports.SectionReportModel.RichTextBox();
            this.lblFrameCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWingCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRollerCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDoorCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWindowCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblShutterCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSlidingCount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldCustomer = new GrapeCity.ActiveReports.Data.Field();
            this.fldDate = new GrapeCity.ActiveReports.Data.Field();
            this.fldCompany = new GrapeCity.ActiveReports.Data.Field();
            this.fldDok = new GrapeCity.ActiveReports.Data.Field();
            this.fldItem = new GrapeCity.ActiveReports.Data.Field();
            this.fldPnRnInfo = new GrapeCity.ActiveReports.Data.Field();
            this.subRptRollersSubGroups = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSketch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrSt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSketchFix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPnRnInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPnNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExtraComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrameCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRollerCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoorCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWindowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShutterCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSlidingCount)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.linePageTop,
            this.shapeHeading,
            this.lblHeading,
            this.txtCompany,
            this.linePageTopLeft,
            this.linePageRight,
            this.linePageLeft});
            this.pageHeader.Height = 0.4097769F;
            this.pageHeader.Name = "pageHeader";
            // 
            // linePageTop
            // 
            this.linePageTop.Height = 0F;
            this.linePageTop.Left = 0F;
            this.linePageTop.LineWeight = 1F;
            this.linePageTop.Name = "linePageTop";
            this.linePageTop.Top = 0.2637796F;
            this.linePageTop.Width = 4.80315F;
            this.linePageTop.X1 = 0F;
            this.linePageTop.X2 = 4.80315F;
            this.linePageTop.Y1 = 0.2637796F;
            this.linePageTop.Y2 = 0.2637796F;
            // 
            // shapeHeading
            // 
            this.shapeHeading.Height = 0.2916667F;
            this.shapeHeading.Left = 4.80315F;
            this.shapeHeading.Name = "shapeHeading";
            this.shapeHeading.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shapeHeading.Top = 0.1181102F;
            this.shapeHeading.Width = 2.051181F;
            // 
            // lblHeading
            // 
            this.lblHeading.Height = 0.2326772F;
            this.lblHeading.HyperLink = null;
            this.lblHeading.Left = 4.80315F;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Style = "font-family: Microsoft Sans Serif; font-size: 9.75pt; font-weight: bold; text-alig" +
                "n: center; vertical-align: middle; ddo-char-set: 238";
            this.lblHeading.Text = "REZNA LISTA";
            this.lblHeading.Top = 0.1456693F;
            this.lblHeading.Width = 2.047244F;
            // 
            // txtCompany
            // 
            this.txtCompany.Height = 0.2291667F;
            this.txtCompany.Left = 0F;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Style = "font-family: Microsoft Sans Serif; font-size: 12pt; font-weight: bold; vertical-a" +
                "lign: middle; ddo-char-set: 238";
            this.txtCompany.Text = "Sample Joinery Ltd.";
            this.txtCompany.Top = 0F;
            this.txtCompany.Width = 4.72441F;
            // 
            // linePageTopLeft
            // 
            this.linePageTopLeft.Height = 0F;
            this.linePageTopLeft.Left = 6.850394F;
            this.linePageTopLeft.LineWeight = 1F;
            this.linePageTopLeft.Name = "linePageTopLeft";
            this.linePageTopLeft.Top = 0.2637796F;
            this.linePageTopLeft.Width = 0.2401571F;
            this.linePageTopLeft.X1 = 6.850394F;
            this.linePageTopLeft.X2 = 7.090551F;
            this.linePageTopLeft.Y1 = 0.2637796F;
            this.linePageTopLeft.Y2 = 0.2637796F;
            // 
            // linePageRight
            // 
            this.linePageRight.Bottom = 0.5511484F;
            this.linePageRight.Left = 7.090551F;
            this.linePageRight.LineWeight = 1F;
            this.linePageRight.Name = "linePageRight";
            this.linePageRight.Top = 0.2598425F;
            // 
            // linePageLeft
            // 
            this.linePageLeft.Bottom = 0.5728347F;
            this.linePageLeft.Left = 0F;
            this.linePageLeft.LineWeight = 1F;
            this.linePageLeft.Name = "linePageLeft";
            this.linePageLeft.Top = 0.2598425F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.subRptSketch,
            this.imgSketch,
            this.subRptProfiles,
            this.subRptFillings,
            this.subRptFittings,
            this.txtBrSt,
            this.txtItem,
            this.subRptFittingsSubGroups,
            this.txtPosDescription,
            this.txtPosNotes,
            this.lineItemTmp1,
            this.lineItemTmp2,
            this.subRptGaskets,
            this.subRptJoints,
            this.subRptEquipments,
            this.lineItemTmp3,
            this.lineItemTmp4,
            this.lineItemTmp5,
            this.subRptRollers,
            this.lineItem,
            this.subRptRollersConfigs,
            this.subRptFittingsConfigs,
            this.txtSketchFix,
            this.txtTmp,
            this.subRptSills,
            this.subRptZaluzine,
            this.lineItemTmp6,
            this.subRptReinforcements,
            this.subRptItemBarcode,
            this.subRptRollersSubGroups});
            this.detail.Height = 0.3346457F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // subRptSketch
            // 
            this.subRptSketch.CloseBorder = false;
            this.subRptSketch.Height = 0.003937008F;
            this.subRptSketch.Left = 0.07874016F;
            this.subRptSketch.Name = "subRptSketch";
            this.subRptSketch.Report = null;
            this.subRptSketch.ReportName = "SubRptSketch";
            this.subRptSketch.Top = 0.2322835F;
            this.subRptSketch.Width = 2.677166F;
            // 
            // imgSketch
            // 
            this.imgSketch.Height = 0F;
            this.imgSketch.ImageData = null;
            this.imgSketch.Left = 5.479528F;
            this.imgSketch.Name = "imgSketch";
            this.imgSketch.Top = 0.1968504F;
            this.imgSketch.Width = 1.614173F;
            // 
            // subRptProfiles
            // 
            this.subRptProfiles.CloseBorder = false;
            this.subRptProfiles.Height = 0.003937008F;
            this.subRptProfiles.Left = 0.07874016F;
            this.subRptProfiles.Name = "subRptProfiles";
            this.subRptProfiles.Report = null;
            this.subRptProfiles.ReportName = "SubRptProfiles";
            this.subRptProfiles.Top = 0.1968504F;
            this.subRptProfiles.Width = 2.677166F;
            // 
            // subRptFillings
            // 
            this.subRptFillings.CloseBorder = false;
            this.subRptFillings.Height = 0.003937008F;
            this.subRptFillings.Left = 0.07874016F;
            this.subRptFillings.Name = "subRptFillings";
            this.subRptFillings.Report = null;
            this.subRptFillings.ReportName = "SubRptFillings";
            this.subRptFillings.Top = 0.2007874F;
            this.subRptFillings.Width = 2.677166F;
            // 
            // subRptFittings
            // 
            this.subRptFittings.CloseBorder = false;
            this.subRptFittings.Height = 0.003937008F;
            this.subRptFittings.Left = 0.07874016F;
            this.subRptFittings.Name = "subRptFittings";
            this.subRptFittings.Report = null;
            this.subRptFittings.ReportName = "SubRptFittings";
            this.subRptFittings.Top = 0.2047244F;
            this.subRptFittings.Width = 2.677166F;
            // 
            // txtBrSt
            // 
            this.txtBrSt.DataField = "Brst";
            this.txtBrSt.Height = 0.1665354F;
            this.txtBrSt.Left = 0.07874016F;
            this.txtBrSt.Name = "txtBrSt";
            this.txtBrSt.Style = "font-size: 9.75pt; font-weight: bold; ddo-char-set: 238";
            this.txtBrSt.Text = null;
            this.txtBrSt.Top = 0.03937008F;
            this.txtBrSt.Width = 0.2755905F;
            // 
            // txtItem
            // 
            this.txtItem.DataField = "fldItem";
            this.txtItem.Height = 0.1574803F;
            this.txtItem.Left = 0.3937008F;
            this.txtItem.Name = "txtItem";
            this.txtItem.Style = "font-size: 9.75pt; font-weight: bold; ddo-char-set: 238";
            this.txtItem.Text = "Pozicija";
            this.txtItem.Top = 0.03937008F;
            this.txtItem.Width = 6.588977F;
            // 
            // subRptFittingsSubGroups
            // 
            this.subRptFittingsSubGroups.CloseBorder = false;
            this.subRptFittingsSubGroups.Height = 0.003937008F;
            this.subRptFittingsSubGroups.Left = 0.07874016F;
            this.subRptFittingsSubGroups.Name = "subRptFittingsSubGroups";
            this.subRptFittingsSubGroups.Report = null;
            this.subRptFittingsSubGroups.ReportName = "SubRptFittingsSubGroups";
            this.subRptFittingsSubGroups.Top = 0.2086614F;
            this.subRptFittingsSubGroups.Width = 2.677166F;
            // 
            // txtPosDescription
            // 
            this.txtPosDescription.DataField = "Opis";
            this.txtPosDescription.Height = 0.003937008F;
            this.txtPosDescription.Left = 0.07874016F;
            this.txtPosDescription.Name = "txtPosDescription";
            this.txtPosDescription.Style = "font-size: 8.25pt; font-weight: normal; ddo-char-set: 238";
            this.txtPosDescription.Text = null;
            this.txtPosDescription.Top = 0.2125984F;
            this.txtPosDescription.Width = 2.677166F;
            // 
            // txtPosNotes
            // 
            this.txtPosNotes.DataField = "Napomena";
            this.txtPosNotes.Height = 0.003937008F;
            this.txtPosNotes.Left = 0.07874016F;
            this.txtPosNotes.Name = "txtPosNotes";
            this.txtPosNotes.Style = "font-size: 8.25pt; font-weight: normal; ddo-char-set: 238; ddo-shrink-to-fit: non" +
                "e";
            this.txtPosNotes.Text = null;
            this.txtPosNotes.Top = 0.2165354F;
            this.txtPosNotes.Width = 2.677165F;
            // 
            // lineItemTmp1
            // 
            this.lineItemTmp1.Height = 0F;
            this.lineItemTmp1.Left = 0F;
            this.lineItemTmp1.LineColor = System.Drawing.Color.Transparent;
            this.lineItemTmp1.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.lineItemTmp1.LineWeight = 1F;
            this.lineItemTmp1.Name = "lineItemTmp1";
            this.lineItemTmp1.Top = 0F;
            this.lineItemTmp1.Width = 7.092149F;
            this.lineItemTmp1.X1 = 0F;
            this.lineItemTmp1.X2 = 7.092149F;
            this.lineItemTmp1.Y1 = 0F;
            this.lineItemTmp1.Y2 = 0F;
            // 
            // lineItemTmp2
            // 
            this.lineItemTmp2.Height = 0F;
            this.lineItemTmp2.Left = 0F;
            this.lineItemTmp2.LineColor = System.Drawing.Color.Transparent;
            this.lineItemTmp2.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.lineItemTmp2.LineWeight = 1F;
            this.lineItemTmp2.Name = "lineItemTmp2";
            this.lineItemTmp2.Top = 0F;
            this.lineItemTmp2.Width = 7.092952F;
            this.lineItemTmp2.X1 = 0F;
            this.lineItemTmp2.X2 = 7.092952F;
            this.lineItemTmp2.Y1 = 0F;
            this.lineItemTmp2.Y2 = 0F;
            // 
            // subRptGaskets
            // 
            this.subRptGaskets.CloseBorder = false;
            this.subRptGaskets.Height = 0.003937008F;
            this.subRptGaskets.Left = 0.07874016F;
            this.subRptGaskets.Name = "subRptGaskets";
            this.subRptGaskets.Report = null;
            this.subRptGaskets.ReportName = "SubRptMaterials";
            this.subRptGaskets.Top = 0.2204724F;
            this.subRptGaskets.Width = 2.677166F;
            // 
            // subRptJoints
            // 
            this.subRptJoints.CloseBorder = false;
            this.subRptJoints.Height = 0.003937008F;
            this.subRptJoints.Left = 0.07874016F;
            this.subRptJoints.Name = "subRptJoints";
            this.subRptJoints.Report = null;
            this.subRptJoints.ReportName = "SubRptMaterials";
            this.subRptJoints.Top = 0.2244094F;
            this.subRptJoints.Width = 2.677166F;
            // 
            // subRptEquipments
            // 
            this.subRptEquipments.CloseBorder = false;
            this.subRptEquipments.Height = 0.003937008F;
            this.subRptEquipments.Left = 0.07874016F;
            this.subRptEquipments.Name = "subRptEquipments";
            this.subRptEquipments.Report = null;
            this.subRptEquipments.ReportName = "SubRptMaterials";
            this.subRptEquipments.Top = 0.2283465F;
            this.subRptEquipments.Width = 2.677166F;
            // 
            // lineItemTmp3
            // 
            this.lineItemTmp3.Height = 0F;
            this.lineItemTmp3.Left = 0F;
            this.lineItemTmp3.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lineItemTmp3.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.lineItemTmp3.LineWeight = 1F;
            this.lineItemTmp3.Name = "lineItemTmp3";
            this.lineItemTmp3.Top = 0F;
            this.lineItemTmp3.Width = 7.092914F;
            this.lineItemTmp3.X1 = 0F;
            this.lineItemTmp3.X2 = 7.092914F;
            this.lineItemTmp3.Y1 = 0F;
            this.lineItemTmp3.Y2 = 0F;
            // 
            // lineItemTmp4
            // 
            this.lineItemTmp4.Height = 0F;
            this.lineItemTmp4.Left = 0F;
            this.lineItemTmp4.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lineItemTmp4.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.lineItemTmp4.LineWeight = 1F;
            this.lineItemTmp4.Name = "lineItemTmp4";
            this.lineItemTmp4.Top = 0F;
            this.lineItemTmp4.Width = 7.092914F;
            this.lineItemTmp4.X1 = 0F;
            this.lineItemTmp4.X2 = 7.092914F;
            this.lineItemTmp4.Y1 = 0F;
            this.lineItemTmp4.Y2 = 0F;
            // 
            // lineItemTmp5
            // 
            this.lineItemTmp5.Height = 0F;
            this.lineItemTmp5.Left = 0F;
            this.lineItemTmp5.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lineItemTmp5.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.lineItemTmp5.LineWeight = 1F;
            this.lineItemTmp5.Name = "lineItemTmp5";
            this.lineItemTmp5.Top = 0F;
            this.lineItemTmp5.Width = 7.092914F;
            this.lineItemTmp5.X1 = 0F;
            this.lineItemTmp5.X2 = 7.092914F;
            this.lineItemTmp5.Y1 = 0F;
            this.lineItemTmp5.Y2 = 0F;
            // 
            // subRptRollers
            // 
            this.subRptRollers.CloseBorder = false;
            this.subRptRollers.Height = 0.003937008F;
            this.subRptRollers.Left = 0.07874016F;
            this.subRptRollers.Name = "subRptRollers";
            this.subRptRollers.Report = null;
            this.subRptRollers.ReportName = "SubRptRollers";
            this.subRptRollers.Top = 0.2322835F;
            this.subRptRollers.Width = 2.677166F;
            // 
            // lineItem
            // 
            this.lineItem.AnchorBottom = true;
            this.lineItem.Height = 0F;
            this.lineItem.Left = 0F;
            this.lineItem.LineWeight = 1F;
            this.lineItem.Name = "lineItem";
            this.lineItem.Top = 0.3149606F;
            this.lineItem.Width = 7.090551F;
            this.lineItem.X1 = 0F;
            this.lineItem.X2 = 7.090551F;
            this.lineItem.Y1 = 0.3149606F;
            this.lineItem.Y2 = 0.3149606F;
            // 
            // subRptRollersConfigs
            // 
            this.subRptRollersConfigs.CloseBorder = false;
            this.subRptRollersConfigs.Height = 0.003937008F;
            this.subRptRollersConfigs.Left = 0.07874016F;
            this.subRptRollersConfigs.Name = "subRptRollersConfigs";
            this.subRptRollersConfigs.Report = null;
            this.subRptRollersConfigs.ReportName = "SubRptRollers";
            this.subRptRollersConfigs.Top = 0.2362205F;
            this.subRptRollersConfigs.Width = 2.677166F;
            // 
            // subRptFittingsConfigs
            // 
            this.subRptFittingsConfigs.CloseBorder = false;
            this.subRptFittingsConfigs.Height = 0.003937008F;
            this.subRptFittingsConfigs.Left = 0.07874016F;
            this.subRptFittingsConfigs.Name = "subRptFittingsConfigs";
            this.subRptFittingsConfigs.Report = null;
            this.subRptFittingsConfigs.ReportName = "SubRptRollers";
            this.subRptFittingsConfigs.Top = 0.2401575F;
            this.subRptFittingsConfigs.Width = 2.677166F;
            // 
            // txtSketchFix
            // 
            this.txtSketchFix.DistinctField = "";
            this.txtSketchFix.Height = 0.003937008F;
            this.txtSketchFix.Left = 4.305512F;
            this.txtSketchFix.Name = "txtSketchFix";
            this.txtSketchFix.Style = "color: Black; font-size: 8.25pt; font-weight: normal; ddo-char-set: 238";
            this.txtSketchFix.SummaryGroup = "";
            this.txtSketchFix.Text = null;
            this.txtSketchFix.Top = 0.3110237F;
            this.txtSketchFix.Visible = false;
            this.txtSketchFix.Width = 2.677166F;
            // 
            // txtTmp
            // 
            this.txtTmp.DataField = "";
            this.txtTmp.DistinctField = "";
            this.txtTmp.Height = 0.03937008F;
            this.txtTmp.Left = 6.707087F;
            this.txtTmp.Name = "txtTmp";
            this.txtTmp.Style = "color: Black; font-size: 9.75pt; font-weight: bold; ddo-char-set: 238";
            this.txtTmp.SummaryGroup = "";
            this.txtTmp.Text = null;
            this.txtTmp.Top = 0.1444882F;
            this.txtTmp.Visible = false;
            this.txtTmp.Width = 0.2755905F;
            // 
            // subRptSills
            // 
            this.subRptSills.CloseBorder = false;
            this.subRptSills.Height = 0.003937008F;
            this.subRptSills.Left = 0.07874016F;
            this.subRptSills.Name = "subRptSills";
            this.subRptSills.Report = null;
            this.subRptSills.ReportName = "SubRptSills";
            this.subRptSills.Top = 0.2401575F;
            this.subRptSills.Width = 2.677166F;
            // 
            // subRptZaluzine
            // 
            this.subRptZaluzine.CloseBorder = false;
            this.subRptZaluzine.Height = 0.003937008F;
            this.subRptZaluzine.Left = 0.07874016F;
            this.subRptZaluzine.Name = "subRptZaluzine";
            this.subRptZaluzine.Report = null;
            this.subRptZaluzine.ReportName = "SubRptZaluzine";
            this.subRptZaluzine.Top = 0.2411575F;
            this.subRptZaluzine.Width = 2.677166F;
            // 
            // lineItemTmp6
            // 
            this.lineItemTmp6.Height = 0F;
            this.lineItemTmp6.Left = 0F;
            this.lineItemTmp6.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lineItemTmp6.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Transparent;
            this.lineItemTmp6.LineWeight = 1F;
            this.lineItemTmp6.Name = "lineItemTmp6";
            this.lineItemTmp6.Top = 0F;
            this.lineItemTmp6.Width = 7.09331F;
            this.lineItemTmp6.X1 = 0F;
            this.lineItemTmp6.X2 = 7.09331F;
            this.lineItemTmp6.Y1 = 0F;
            this.lineItemTmp6.Y2 = 0F;
            // 
            // subRptReinforcements
            // 
            this.subRptReinforcements.CloseBorder = false;
            this.subRptReinforcements.Height = 0.003937008F;
            this.subRptReinforcements.Left = 0.07874016F;
            this.subRptReinforcements.Name = "subRptReinforcements";
            this.subRptReinforcements.Report = null;
            this.subRptReinforcements.ReportName = "SubRptReinforcements";
            this.subRptReinforcements.Top = 0.2440945F;
            this.subRptReinforcements.Width = 2.677166F;
            // 
            // subRptItemBarcode
            // 
            this.subRptItemBarcode.CloseBorder = false;
            this.subRptItemBarcode.Height = 0.003937008F;
            this.subRptItemBarcode.Left = 0.079F;
            this.subRptItemBarcode.Name = "subRptItemBarcode";
            this.subRptItemBarcode.Report = null;
            this.subRptItemBarcode.ReportName = "SubRptItemBarcode";
            this.subRptItemBarcode.Top = 0.307F;
            this.subRptItemBarcode.Width = 2.677166F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.linePageFooterTop,
            this.linePageFooterPages,
            this.linePageFooterDate,
            this.reportInfoPages,
            this.reportInfoDate,
            this.txtPnRnInfo,
            this.linePageBottom});
            this.pageFooter.Height = 0.2395833F;
            this.pageFooter.Name = "pageFooter";
            // 
            // linePageFooterTop
            // 
            this.linePageFooterTop.Height = 0F;
            this.linePageFooterTop.Left = 1.430511E-06F;
            this.linePageFooterTop.LineWeight = 1F;
            this.linePageFooterTop.Name = "linePageFooterTop";
            this.linePageFooterTop.Top = 0F;
            this.linePageFooterTop.Width = 7.090549F;
            this.linePageFooterTop.X1 = 1.430511E-06F;
            this.linePageFooterTop.X2 = 7.09055F;
            this.linePageFooterTop.Y1 = 0F;
            this.linePageFooterTop.Y2 = 0F;
            // 
            // linePageFooterPages
            // 
            this.linePageFooterPages.Height = 0.2362205F;
            this.linePageFooterPages.Left = 6.299212F;
            this.linePageFooterPages.LineWeight = 1F;
            this.linePageFooterPages.Name = "linePageFooterPages";
            this.linePageFooterPages.Top = 0F;
            this.linePageFooterPages.Width = 0F;
            this.linePageFooterPages.X1 = 6.299212F;
            this.linePageFooterPages.X2 = 6.299212F;
            this.linePageFooterPages.Y1 = 0F;
            this.linePageFooterPages.Y2 = 0.2362205F;
            // 
            // linePageFooterDate
            // 
            this.linePageFooterDate.Height = 0.2362205F;
            this.linePageFooterDate.Left = 4.72441F;
            this.linePageFooterDate.LineWeight = 1F;
            this.linePageFooterDate.Name = "linePageFooterDate";
            this.linePageFooterDate.Top = 0F;
            this.linePageFooterDate.Width = 0F;
            this.linePageFooterDate.X1 = 4.72441F;
            this.linePageFooterDate.X2 = 4.72441F;
            this.linePageFooterDate.Y1 = 0F;
            this.linePageFooterDate.Y2 = 0.2362205F;
            // 
            // reportInfoPages
            // 
            this.reportInfoPages.FormatString = "{PageNumber} / {PageCount}";
            this.reportInfoPages.Height = 0.2362205F;
            this.reportInfoPages.Left = 6.299212F;
            this.reportInfoPages.MultiLine = false;
            this.reportInfoPages.Name = "reportInfoPages";
            this.reportInfoPages.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-a" +
                "lign: middle; ddo-char-set: 238";
            this.reportInfoPages.Top = 0F;
            this.reportInfoPages.Width = 0.7874016F;
            // 
            // reportInfoDate
            // 
            this.reportInfoDate.FormatString = "{RunDateTime: dd.MM.yyyy.}";
            this.reportInfoDate.Height = 0.2362205F;
            this.reportInfoDate.Left = 4.92126F;
            this.reportInfoDate.MultiLine = false;
            this.reportInfoDate.Name = "reportInfoDate";
            this.reportInfoDate.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; text-align: center; vertical-a" +
                "lign: middle; ddo-char-set: 238";
            this.reportInfoDate.Top = 0F;
            this.reportInfoDate.Width = 1.377953F;
            // 
            // txtPnRnInfo
            // 
            this.txtPnRnInfo.Height = 0.2362205F;
            this.txtPnRnInfo.Left = 0.07874016F;
            this.txtPnRnInfo.Name = "txtPnRnInfo";
            this.txtPnRnInfo.Style = "font-family: Microsoft Sans Serif; font-size: 9pt; font-weight: normal; vertical-" +
                "align: middle; ddo-char-set: 238";
            this.txtPnRnInfo.Text = null;
            this.txtPnRnInfo.Top = 0F;
            this.txtPnRnInfo.Width = 4.80315F;
            // 
            // linePageBottom
            // 
            this.linePageBottom.Height = 0F;
            this.linePageBottom.Left = 0F;
            this.linePageBottom.LineWeight = 1F;
            this.linePageBottom.Name = "linePageBottom";
            this.linePageBottom.Top = 0.2362205F;
            this.linePageBottom.Width = 7.090551F;
            this.linePageBottom.X1 = 0F;
            this.linePageBottom.X2 = 7.090551F;
            this.linePageBottom.Y1 = 0.2362205F;
            this.linePageBottom.Y2 = 0.2362205F;
            // 
            // groupHeaderDok
            // 
            this.groupHeaderDok.CanShrink = true;
            this.groupHeaderDok.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtCustomer,
            this.lineGroupDok,
            this.txtDateObject,
            this.txtPnNotes,
            this.lineGroupDok2,
            this.subRptExtraComponents,
            this.lineGroupDok3,
            this.lblExtraComponents,
            this.lblNotes,
            this.lineGroupDok4,
            this.lineGroupDok5});
            this.groupHeaderDok.DataField = "fldDok";
            this.groupHeaderDok.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.All;
            this.groupHeaderDok.Height = 0.4015748F;
            this.groupHeaderDok.Name = "groupHeaderDok";
            this.groupHeaderDok.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.Before;
            // 
            // txtCustomer
            // 
            this.txtCustomer.DataField = "fldCustomer";
            this.txtCustomer.Height = 0.1574803F;
            this.txtCustomer.Left = 0.07874016F;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Text = "Customer";
            this.txtCustomer.Top = 0F;
            this.txtCustomer.Width = 6.884253F;
            // 
            // lineGroupDok
            // 
            this.lineGroupDok.Height = 0F;
            this.lineGroupDok.Left = 0F;
            this.lineGroupDok.LineWeight = 1F;
            this.lineGroupDok.Name = "lineGroupDok";
            this.lineGroupDok.Top = 0.3937008F;
            this.lineGroupDok.Width = 7.090551F;
            this.lineGroupDok.X1 = 0F;
            this.lineGroupDok.X2 = 7.090551F;
            this.lineGroupDok.Y1 = 0.3937008F;
            this.lineGroupDok.Y2 = 0.3937008F;
            // 
            // txtDateObject
            // 
            this.txtDateObject.DataField = "fldDate";
            this.txtDateObject.Height = 0.1574803F;
            this.txtDateObject.Left = 0.07874016F;
            this.txtDateObject.Name = "txtDateObject";
            this.txtDateObject.Style = "vertical-align: top";
            this.txtDateObject.Text = "Date";
            this.txtDateObject.Top = 0.1740157F;
            this.txtDateObject.Width = 6.884252F;
            // 
            // txtPnNotes
            // 
            this.txtPnNotes.CanShrink = true;
            this.txtPnNotes.Height = 0F;
            this.txtPnNotes.Left = 0.07874016F;
            this.txtPnNotes.Name = "txtPnNotes";
            this.txtPnNotes.Text = null;
            this.txtPnNotes.Top = 0F;
            this.txtPnNotes.Visible = false;
            this.txtPnNotes.Width = 6.884252F;
            // 
            // lineGroupDok2
            // 
            this.lineGroupDok2.Height = 0F;
            this.lineGroupDok2.Left = 0F;
            this.lineGroupDok2.LineWeight = 1F;
            this.lineGroupDok2.Name = "lineGroupDok2";
            this.lineGroupDok2.Top = 0F;
            this.lineGroupDok2.Visible = false;
            this.lineGroupDok2.Width = 7.092149F;
            this.lineGroupDok2.X1 = 0F;
            this.lineGroupDok2.X2 = 7.092149F;
            this.lineGroupDok2.Y1 = 0F;
            this.lineGroupDok2.Y2 = 0F;
            // 
            // subRptExtraComponents
            // 
            this.subRptExtraComponents.CloseBorder = false;
            this.subRptExtraComponents.Height = 0F;
            this.subRptExtraComponents.Left = 0F;
            this.subRptExtraComponents.Name = "subRptExtraComponents";
            this.subRptExtraComponents.Report = null;
            this.subRptExtraComponents.ReportName = "SubRptMaterials";
            this.subRptExtraComponents.Top = 0F;
            this.subRptExtraComponents.Visible = false;
            this.subRptExtraComponents.Width = 2.677166F;
            // 
            // lineGroupDok3
            // 
            this.lineGroupDok3.Height = 0F;
            this.lineGroupDok3.Left = 0F;
            this.lineGroupDok3.LineWeight = 1F;
            this.lineGroupDok3.Name = "lineGroupDok3";
            this.lineGroupDok3.Top = 0F;
            this.lineGroupDok3.Visible = false;
            this.lineGroupDok3.Width = 7.092948F;
            this.lineGroupDok3.X1 = 0F;
            this.lineGroupDok3.X2 = 7.092948F;
            this.lineGroupDok3.Y1 = 0F;
            this.lineGroupDok3.Y2 = 0F;
            // 
            // lblExtraComponents
            // 
            this.lblExtraComponents.CanGrow = false;
            this.lblExtraComponents.Height = 0F;
            this.lblExtraComponents.Left = 0F;
            this.lblExtraComponents.MultiLine = false;
            this.lblExtraComponents.Name = "lblExtraComponents";
            this.lblExtraComponents.Padding = new GrapeCity.ActiveReports.PaddingEx(5, 0, 0, 0);
            this.lblExtraComponents.Style = "font-size: 9.75pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.lblExtraComponents.Text = "{lblExtraComponents::Dodatne komponente}";
            this.lblExtraComponents.Top = 0F;
            this.lblExtraComponents.Visible = false;
            this.lblExtraComponents.Width = 6.884253F;
            // 
            // lblNotes
            // 
            this.lblNotes.CanGrow = false;
            this.lblNotes.Height = 0F;
            this.lblNotes.Left = 0F;
            this.lblNotes.MultiLine = false;
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Padding = new GrapeCity.ActiveReports.PaddingEx(5, 0, 0, 0);
            this.lblNotes.Style = "font-size: 9.75pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.lblNotes.Text = "{lblNotes::Napomene}";
            this.lblNotes.Top = 0F;
            this.lblNotes.Visible = false;
            this.lblNotes.Width = 6.884253F;
            // 
            // lineGroupDok4
            // 
            this.lineGroupDok4.Height = 0F;
            this.lineGroupDok4.Left = 0F;
            this.lineGroupDok4.LineWeight = 0.5F;
            this.lineGroupDok4.Name = "lineGroupDok4";
            this.lineGroupDok4.Top = 0F;
            this.lineGroupDok4.Visible = false;
            this.lineGroupDok4.Width = 7.093347F;
            this.lineGroupDok4.X1 = 0F;
            this.lineGroupDok4.X2 = 7.093347F;
            this.lineGroupDok4.Y1 = 0F;
            this.lineGroupDok4.Y2 = 0F;
            // 
            // lineGroupDok5
            // 
            this.lineGroupDok5.Height = 0F;
            this.lineGroupDok5.Left = 0F;
            this.lineGroupDok5.LineWeight = 0.5F;
            this.lineGroupDok5.Name = "lineGroupDok5";
            this.lineGroupDok5.Top = 0F;
            this.lineGroupDok5.Visible = false;
            this.lineGroupDok5.Width = 7.093549F;
            this.lineGroupDok5.X1 = 0F;
            this.lineGroupDok5.X2 = 7.093549F;
            this.lineGroupDok5.Y1 = 0F;
            this.lineGroupDok5.Y2 = 0F;
            // 
            // groupFooterDok
            // 
            this.groupFooterDok.CanShrink = true;
            this.groupFooterDok.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblGeneralData,
            this.lineGroupFooterDok,
            this.rtxtGeneralData,
            this.lblFrameCount,
            this.lblWingCount,
            this.lblRollerCount,
            this.lblDoorCount,
            this.lblWindowCount,
            this.lblShutterCount,
            this.lblSlidingCount});
            this.groupFooterDok.Height = 0.2291667F;
            this.groupFooterDok.KeepTogether = true;
            this.groupFooterDok.Name = "groupFooterDok";
            // 
            // lblGeneralData
            // 
            this.lblGeneralData.CanGrow = false;
            this.lblGeneralData.Height = 0F;
            this.lblGeneralData.Left = 0F;
            this.lblGeneralData.MultiLine = false;
            this.lblGeneralData.Name = "lblGeneralData";
            this.lblGeneralData.Padding = new GrapeCity.ActiveReports.PaddingEx(5, 0, 0, 0);
            this.lblGeneralData.Style = "font-size: 9.75pt; font-weight: bold; vertical-align: middle; ddo-char-set: 238";
            this.lblGeneralData.Text = "{lblGeneralData::Opći podaci}";
            this.lblGeneralData.Top = 0F;
            this.lblGeneralData.Visible = false;
            this.lblGeneralData.Width = 6.884253F;
            // 
            // lineGroupFooterDok
            // 
            this.lineGroupFooterDok.Height = 0F;
            this.lineGroupFooterDok.Left = 0.0001006126F;
            this.lineGroupFooterDok.LineWeight = 0.5F;
            this.lineGroupFooterDok.Name = "lineGroupFooterDok";
            this.lineGroupFooterDok.Top = 0F;
            this.lineGroupFooterDok.Visible = false;
            this.lineGroupFooterDok.Width = 7.093548F;
            this.lineGroupFooterDok.X1 = 0.0001006126F;
            this.lineGroupFooterDok.X2 = 7.093649F;
            this.lineGroupFooterDok.Y1 = 0F;
            this.lineGroupFooterDok.Y2 = 0F;
            // 
            // rtxtGeneralData
            // 
            this.rtxtGeneralData.AutoReplaceFields = true;
            this.rtxtGeneralData.CanShrink = true;
            this.rtxtGeneralData.Font = new System.Drawing.Font("Arial", 10F);
            this.rtxtGeneralData.Height = 0.08464567F;
            this.rtxtGeneralData.Left = 0.07874016F;
            this.rtxtGeneralData.MaxLength = 2000;
            this.rtxtGeneralData.Name = "rtxtGeneralData";
            this.rtxtGeneralData.RTF = resources.GetString("rtxtGeneralData.RTF");
            this.rtxtGeneralData.Top = 0.07283465F;
            this.rtxtGeneralData.Width = 4.88189F;
            // 
            // lblFrameCount
            // 
            this.lblFrameCount.Height = 0F;
            this.lblFrameCount.HyperLink = null;
            this.lblFrameCount.Left = 5.11811F;
            this.lblFrameCount.MultiLine = false;
            this.lblFrameCount.Name = "lblFrameCount";
            this.lblFrameCount.Style = "";
            this.lblFrameCount.Text = "{lblFrameCount::Broj okvira: }";
            this.lblFrameCount.Top = 0F;
            this.lblFrameCount.Visible = false;
            this.lblFrameCount.Width = 1.181102F;
            // 
            // lblWingCount
            // 
            this.lblWingCount.Height = 0F;
            this.lblWingCount.HyperLink = null;
            this.lblWingCount.Left = 5.11811F;
            this.lblWingCount.MultiLine = false;
            this.lblWingCount.Name = "lblWingCount";
            this.lblWingCount.Style = "";
            this.lblWingCount.Text = "{lblWingCount::Broj krila: }";
            this.lblWingCount.Top = 0.003937008F;
            this.lblWingCount.Visible = false;
            this.lblWingCount.Width = 1.181102F;
            // 
            // lblRollerCount
            // 
            this.lblRollerCount.Height = 0F;
            this.lblRollerCount.HyperLink = null;
            this.lblRollerCount.Left = 5.11811F;
            this.lblRollerCount.MultiLine = false;
            this.lblRollerCount.Name = "lblRollerCount";
            this.lblRollerCount.Style = "";
            this.lblRollerCount.Text = "{lblRollerCount::Broj roleta: }";
            this.lblRollerCount.Top = 0.007874016F;
            this.lblRollerCount.Visible = false;
            this.lblRollerCount.Width = 1.181102F;
            // 
            // lblDoorCount
            // 
            this.lblDoorCount.Height = 0F;
            this.lblDoorCount.HyperLink = null;
            this.lblDoorCount.Left = 5.11811F;
            this.lblDoorCount.MultiLine = false;
            this.lblDoorCount.Name = "lblDoorCount";
            this.lblDoorCount.Style = "";
            this.lblDoorCount.Text = "{lblDoorCount::Broj vratiju: }";
            this.lblDoorCount.Top = 0.01181102F;
            this.lblDoorCount.Visible = false;
            this.lblDoorCount.Width = 1.181102F;
            // 
            // lblWindowCount
            // 
            this.lblWindowCount.Height = 0F;
            this.lblWindowCount.HyperLink = null;
            this.lblWindowCount.Left = 5.11811F;
            this.lblWindowCount.MultiLine = false;
            this.lblWindowCount.Name = "lblWindowCount";
            this.lblWindowCount.Style = "";
            this.lblWindowCount.Text = "{lblWindowCount::Broj prozora: }";
            this.lblWindowCount.Top = 0.01574803F;
            this.lblWindowCount.Visible = false;
            this.lblWindowCount.Width = 1.181102F;
            // 
            // lblShutterCount
            // 
            this.lblShutterCount.Height = 0F;
            this.lblShutterCount.HyperLink = null;
            this.lblShutterCount.Left = 5.11811F;
            this.lblShutterCount.MultiLine = false;
            this.lblShutterCount.Name = "lblShutterCount";
            this.lblShutterCount.Style = "";
            this.lblShutterCount.Text = "{lblShutterCount::Broj grilja: }";
            this.lblShutterCount.Top = 0.01968504F;
            this.lblShutterCount.Visible = false;
            this.lblShutterCount.Width = 1.181102F;
            // 
            // lblSlidingCount
            // 
            this.lblSlidingCount.Height = 0F;
            this.lblSlidingCount.HyperLink = null;
            this.lblSlidingCount.Left = 5.11811F;
            this.lblSlidingCount.MultiLine = false;
            this.lblSlidingCount.Name = "lblSlidingCount";
            this.lblSlidingCount.Style = "";
            this.lblSlidingCount.Text = "{lblSlidingCount::Broj kliznih: }";
            this.lblSlidingCount.Top = 0.02362205F;
            this.lblSlidingCount.Visible = false;
            this.lblSlidingCount.Width = 1.181102F;
            // 
            // fldCustomer
            // 
            this.fldCustomer.DefaultValue = null;
            this.fldCustomer.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldCustomer.Formula = "={lblCustomer::Kupac: } + Partner";
            this.fldCustomer.Name = "fldCustomer";
            this.fldCustomer.Tag = null;
            // 
            // fldDate
            // 
            this.fldDate.DefaultValue = null;
            this.fldDate.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldDate.Formula = "={lblDate::Datum isporuke} + \": \" + DatIsp.ToString(\"dd.MM.yyyy.\") + ((Objekt != " +
                "null && Objekt.Length > 0) ? \"   \" + {lblObject::Objekt } + \": \" + Objekt : \"" +
                "\")";
            this.fldDate.Name = "fldDate";
            this.fldDate.Tag = null;
            // 
            // fldCompany
            // 
            this.fldCompany.DefaultValue = null;
            this.fldCompany.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldCompany.Formula = "=Company";
            this.fldCompany.Name = "fldCompany";
            this.fldCompany.Tag = null;
            // 
            // fldDok
            // 
            this.fldDok.DefaultValue = null;
            this.fldDok.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldDok.Formula = "=VrDok+\"_\"+BrDok";
            this.fldDok.Name = "fldDok";
            this.fldDok.Tag = null;
            // 
            // fldItem
            // 
            this.fldItem.DefaultValue = null;
            this.fldItem.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.None;
            this.fldItem.Formula = "=Naziv + \"  Kol: \" + Kolicina + \"  [\" + Serija + \"]  [\" + Boja + \"]  [\" + Pogled" +
                " + \"]\"";
            this.fldItem.Name = "fldItem";
            this.fldItem.Tag = null;
            // 
            // fldPnRnInfo
            // 
            this.fldPnRnInfo.DefaultValue = null;
            this.fldPnRnInfo.FieldType = GrapeCity.ActiveReports.Data.FieldTypeEnum.Calculated;
            this.fldPnRnInfo.Formula = "={lblPn::Proizvodni nalog: }";
            this.fldPnRnInfo.Name = "fldPnRnInfo";
            this.fldPnRnInfo.Tag = null;
            // 
            // subRptRollersSubGroups
            // 
            this.subRptRollersSubGroups.CloseBorder = false;
            this.subRptRollersSubGroups.Height = 0.003937008F;
            this.subRptRollersSubGroups.Left = 0.615F;
            this.subRptRollersSubGroups.Name = "SubRptRollersSubGroups";
            this.subRptRollersSubGroups.Report = null;
            this.subRptRollersSubGroups.ReportName = "SubRptFittingsSubGroups";
            this.subRptRollersSubGroups.Top = 0.303F;
            this.subRptRollersSubGroups.Width = 2.677166F;
            // 
            // RptCuttingList
            // 
            this.CalculatedFields.Add(this.fldCustomer);
            this.MasterReport = false;
            this.CalculatedFields.Add(this.fldDate);
            this.CalculatedFields.Add(this.fldCompany);
            this.CalculatedFields.Add(this.fldDok);
            this.CalculatedFields.Add(this.fldItem);
            this.CalculatedFields.Add(this.fldPnRnInfo);
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.5511811F;
            this.PageSettings.Margins.Left = 0.5905512F;
            this.PageSettings.Margins.Right = 0.5905512F;
            this.PageSettings.Margins.Top = 0.3937008F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.09375F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderDok);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterDok);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ddo-char-set: 186", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSketch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrSt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSketchFix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPnRnInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPnNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExtraComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrameCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRollerCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoorCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWindowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShutterCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSlidingCount)).EndInit();
        }
    }
}
