/*
 * Lays out the per-document group header and footer of the cutting-list report, and supplies
 * lookups used while filling position rows. SetGroupHeader and SetGroupFooter show, hide and stack
 * controls from top to bottom depending on settings and note text. Hidden controls are moved to
 * zero positions so that section heights follow only the visible ones. SetSketchHeightFix counts
 * the lines that subreports and note text boxes fill, using the taller of the left and right
 * columns per band, and pads txtSketchFix with blank lines. The other helpers scan setting strings
 * or DataTables for entries that match a document and position, or expand $Var$ placeholders in
 * note text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports.Rendering.Printing;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Interfaces.Export;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
	public partial class RptCuttingList : RptMain
	{
		/// <summary>
		/// Reads the SysNotes setting as entries split by "#NEW_NAP#", each read as document
		/// number, position number and text separated by " :: ". The texts of matching entries are
		/// joined by newlines: "A :: 1 :: x#NEW_NAP#A :: 1 :: y" with "A" and "1" gives "x" and "y"
		/// on two lines.
		/// </summary>
		private string GetPositionSysNotes(string pBrDok, string pBrSt)
		{
			string vSysNotes = Utils.Utils.ToStr(Settings.Get("SysNotes", SettingType.Variable), "");
			string vValue = "";
			if (Utils.Utils.IsEmpty(vSysNotes))
			{
				return "";
			}
			
			// RemoveEmptyEntries drops empty pieces, such as the one a trailing separator would
			// leave.
			string[] vNotes = vSysNotes.Split(new string[] { "#NEW_NAP#" }, StringSplitOptions.RemoveEmptyEntries);
			if (vNotes.Length == 0)
			{
				return "";
			}
			
			foreach(string pItem in vNotes)
			{
				if (pItem.Split(new string[] { " :: " }, StringSplitOptions.RemoveEmptyEntries)[0].Equals(pBrDok) && pItem.Split(new string[] { " :: " }, StringSplitOptions.RemoveEmptyEntries)[1].Equals(pBrSt))
				{
					// A newline goes only between texts, never before the first.
					vValue += (Utils.Utils.IsEmpty(vValue)? "" : Environment.NewLine) + pItem.Split(new string[] { " :: " }, StringSplitOptions.RemoveEmptyEntries)[2]; 
				}
			}
			
			return vValue;
		}
		
		/// <summary>
		/// The notes block must be placed before the extra components block, because that block
		/// starts at the header height the notes block has just set.
		/// </summary>
		private void SetGroupHeader()
		{
			// Pozicije na novoj strani.
			if (Utils.Utils.ToBool(Settings.Get("PlItemsNewPage", SettingType.Variable), false))
			{
				// BeforeAfter puts each document group on its own page.
				this.groupHeaderDok.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.BeforeAfter;
			}
			
			// Napomene PN.
			if (Utils.Utils.IsEmpty(PnNotes.Trim()) 
			    || (Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) && Utils.Utils.IsEmpty(GetPositionNote(Utils.Utils.ToInt(Fields["PnID"].Value, -1), 0))) 
			    || (!Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) && PnNotes.Contains("$NapRnAll$") && Utils.Utils.IsEmpty(GetPositionRnNote(Utils.Utils.ToStr(Fields["BrDok"].Value, ""), "NAP_ALL")))
			    || (!Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) && PnNotes.Contains("$NapRnGl$") && Utils.Utils.IsEmpty(Utils.Utils.ToStr(Fields["GlNapomena"].Value, "")))
			    || (!Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) && PnNotes.Contains("$NapRnProd$") && Utils.Utils.IsEmpty(GetPositionRnNote(Utils.Utils.ToStr(Fields["BrDok"].Value, ""), "NAP_PROD")))
			    || (!Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) && PnNotes.Contains("$NapRnProiz$") && Utils.Utils.IsEmpty(GetPositionRnNote(Utils.Utils.ToStr(Fields["BrDok"].Value, ""), "NAP_PROIZ"))))
			{
				// Reached when PnNotes is blank; or, in IsPn mode, when the PnID position note is
				// empty; or otherwise when any placeholder found in PnNotes has an empty source.
				// One empty source is enough to hide the whole notes block. Hidden controls move
				// to the top so they take no vertical space.
				this.txtPnNotes.Visible = false;
				this.lblNotes.Visible = false;
				this.lineGroupDok2.Visible = false;
				this.lineGroupDok5.Visible = false;
				this.txtPnNotes.Location = new PointF(this.txtPnNotes.Location.X, 0);
				this.lineGroupDok2.Location = new PointF(0, 0);
				this.lineGroupDok5.Location = new PointF(0, 0);
			}
			else
			{
				// Places the label 0.5 mm below lineGroupDok, the rule under the label, and the
				// notes text 1 mm below that.
				this.lblNotes.Location = new PointF(0, this.lineGroupDok.Top + this.lineGroupDok.Height + Utils.Utils.MmToInches(0.5f));
				this.lblNotes.Height = Utils.Utils.CmToInches(0.6f);
				this.lblNotes.Visible = true;
				this.lineGroupDok5.Location = new PointF(0, this.lblNotes.Top + this.lblNotes.Height);
				this.lineGroupDok5.Visible = true;
				this.txtPnNotes.Location = new PointF(this.txtPnNotes.Location.X, this.lblNotes.Top + this.lblNotes.Height + Utils.Utils.MmToInches(1));
				this.txtPnNotes.Visible = true;
				// The separator under the notes is drawn when positions share a page, or when the
				// extra components block follows.
				if (!Utils.Utils.ToBool(Settings.Get("PlItemsNewPage", SettingType.Variable), false) || Utils.Utils.ToBool(Settings.Get("ExtraComponentsPrint", SettingType.Variable), false))
				{
					this.lineGroupDok2.Location = new PointF(0, this.txtPnNotes.Top + this.txtPnNotes.Height + Utils.Utils.MmToInches(1));
					this.lineGroupDok2.Visible = true;
				}
				
				// The header ends 2 mm below the notes text.
				this.groupHeaderDok.Height = this.txtPnNotes.Top + this.txtPnNotes.Height + Utils.Utils.MmToInches(2);
			}
			
			// Dodatni materijali.
			if (Utils.Utils.ToBool(Settings.Get("ExtraComponentsPrint", SettingType.Variable), false))
			{
				// Starts at the current header height, pulled up 1 mm when notes are shown. This
				// leaves the label 1 mm below the notes text instead of the 2 mm margin.
				this.lblExtraComponents.Location = new PointF(0, this.groupHeaderDok.Height - (this.lblNotes.Visible ? Utils.Utils.MmToInches(1) : 0));
				this.lblExtraComponents.Height = Utils.Utils.CmToInches(0.6f);
				this.lblExtraComponents.Visible = true;
				this.lineGroupDok4.Location = new PointF(0, this.lblExtraComponents.Top + this.lblExtraComponents.Height);
				this.lineGroupDok4.Visible = true;
				this.subRptExtraComponents.Location = new PointF(this.txtPnNotes.Left, this.lblExtraComponents.Top + this.lblExtraComponents.Height + Utils.Utils.MmToInches(1));
				this.subRptExtraComponents.Visible = true;
				this.lineGroupDok3.Location = new PointF(0, this.subRptExtraComponents.Top + this.subRptExtraComponents.Height);
				this.lineGroupDok3.Visible = true;
				this.groupHeaderDok.Height = this.lineGroupDok3.Top + this.lineGroupDok3.Height + Utils.Utils.MmToInches(1);
				// Passes the width of the placed subreport control to SubRptExtraComponents.
				SubRptExtraComponents.PrintWidthChanged(this.subRptExtraComponents.Width);
			}
			else
			{
				// Hides the block and collapses it to zero positions so it adds nothing to the
				// header layout.
				this.subRptExtraComponents.Visible = false;
				this.lineGroupDok3.Visible = false;
				this.lineGroupDok4.Visible = false;
				this.lblExtraComponents.Visible = false;
				this.lblExtraComponents.Location = new PointF(0, 0);
				this.lblExtraComponents.Height = 0;
				this.subRptExtraComponents.Location = new PointF(0, 0);
				this.lineGroupDok3.Location = new PointF(0, 0);
				this.lineGroupDok4.Location = new PointF(0, 0);
			}
		}
		
		private void SetGroupFooter()
		{
			// The footer shows only when GeneralData has non-blank text and GeneralDataPrint is
			// on.
			if (Utils.Utils.IsEmpty(GeneralData.Trim()) || !Utils.Utils.ToBool(Settings.Get("GeneralDataPrint", SettingType.Variable), false))
			{
				groupFooterDok.Visible = false;
				this.lineGroupFooterDok.Visible = false;
				this.lblGeneralData.Visible = false;
				this.rtxtGeneralData.Visible = false;
				this.rtxtGeneralData.Location = new PointF(this.rtxtGeneralData.Location.X, 0);
				this.lblGeneralData.Location = new PointF(0, 0);
				this.lineGroupFooterDok.Location = new PointF(0, 0);
			}
			else
			{
				this.lblGeneralData.Location = new PointF(0, 0);
				this.lblGeneralData.Height = Utils.Utils.CmToInches(0.6f);
				this.lblGeneralData.Visible = true;
				this.lineGroupFooterDok.Location = new PointF(0, this.lblGeneralData.Top + this.lblGeneralData.Height);
				this.lineGroupFooterDok.Visible = true;
				this.rtxtGeneralData.Location = new PointF(this.rtxtGeneralData.Left, this.lblGeneralData.Top + this.lblGeneralData.Height + Utils.Utils.MmToInches(1));
				this.rtxtGeneralData.Visible = true;
				SetGeneralDataText(GeneralData);
				// The footer height ends at the bottom of the rich text box, with no extra margin.
				groupFooterDok.Height = this.rtxtGeneralData.Top + this.rtxtGeneralData.Height;
				groupFooterDok.Visible = true;
			}
		}
		
		/// <summary>
		/// Returns pQuantity when a DtPnStTypes row that matches PnID, VrDok, BrDok and BrSt fits
		/// the counter type, and 0 otherwise. The first matching row with a known counter type
		/// decides the result. Example: TipPozicije "KLIZNA HS", counter "Sliding", quantity 3
		/// gives 3.
		/// </summary>
		private int GetCountValue(int pPnID, string pVrDok, string pBrDok, int pBrSt, string pCounterType, int pQuantity)
		{
			int vValue = 0;
			
			if (Utils.Utils.IsEmpty(DtPnStTypes))
			{
				return vValue;
			}
			
			foreach (DataRow vDataRow in DtPnStTypes.Rows)
			{
				int vPnIDS = Utils.Utils.ToInt(vDataRow["PnID"], -1);
				if (vPnIDS.Equals(pPnID) && Utils.Utils.ToStr(vDataRow["VrDok"], "").Equals(pVrDok) && Utils.Utils.ToStr(vDataRow["BrDok"], "").Equals(pBrDok))
				{
					// vPnIDS is reused here to hold the row's position number.
					vPnIDS = Utils.Utils.ToInt(vDataRow["BrSt"], -1);
					if (vPnIDS.Equals(pBrSt))
					{
						switch (pCounterType)
						{
							case "Roller":
								return (Utils.Utils.ToBool(vDataRow["Rolete"], false) ? pQuantity : 0);
							case "Door":
								return (Utils.Utils.ToStr(vDataRow["TipPozicije"], "").Equals("VRATA") ? pQuantity : 0);
							case "Window":
								// A position with an empty type counts as a window.
								return (Utils.Utils.IsEmpty(Utils.Utils.ToStr(vDataRow["TipPozicije"], "")) || Utils.Utils.ToStr(vDataRow["TipPozicije"], "").Equals("PROZOR") ? pQuantity : 0);
							case "Shutter":
								return (Utils.Utils.ToStr(vDataRow["TipPozicije"], "").Equals("GRILJA") ? pQuantity : 0);
							case "Sliding":
								return (Utils.Utils.ToStr(vDataRow["TipPozicije"], "").Equals("KLIZNA") || Utils.Utils.ToStr(vDataRow["TipPozicije"], "").Equals("KLIZNA HS") ? pQuantity : 0);
						}
					}
				}
			}
			
			return vValue;
		}
		
		/// <summary>
		/// True for "$Var$" or any numbered form "$Var-1$" through "$Var-10$".
		/// </summary>
		private bool IsNoteContainsVar(string pNote, string pVar)
		{
			if (pNote.Contains("$" + pVar + "$"))
			{
				return true;
			}
			
			for (int i = 1; i <= 10; i++)
			{
				if (pNote.Contains("$" + pVar + "-" + Utils.Utils.ToStr(i, "") + "$"))
				{
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// "$Var$" becomes the value, and "$Var-n$" becomes the value followed by n newlines. For
		/// value "12", "$X-2$" becomes "12" plus two newlines. An empty value replaces every form
		/// with nothing, so no blank lines are added.
		/// </summary>
		private string GetNoteValue(string pNote, string pVar, string pValue)
		{
			string vNewVal = "";
			pNote = pNote.Replace("$" + pVar + "$", pValue);
			for (int i = 1; i <= 10; i++)
			{
				vNewVal = pValue;
				if (!Utils.Utils.IsEmpty(vNewVal))
				{
					for (int j = 1; j <= i; j++)
					{
						vNewVal += Environment.NewLine;
					}
				}
				pNote = pNote.Replace("$" + pVar + "-" + Utils.Utils.ToStr(i, "") + "$", vNewVal);
			}

			return pNote;
		}
		
		private void SetGeneralDataText(string pText)
		{
			rtxtGeneralData.Text = pText;
			// Selects the whole text so LblGeneralDataFont applies to all of it.
			rtxtGeneralData.SelectionStart = 0;
			rtxtGeneralData.SelectionLength = pText.Length;
			rtxtGeneralData.SelectionFont = LblGeneralDataFont;
		}
		
		/// <summary>
		/// Walks DtSubReportsData in row order and skips rows whose Show is "NoShow". "Left" and
		/// "Right" rows add to separate column counts. An "All" row first adds the larger pending
		/// column count, then its own count, then resets both columns. Example: Left 3, Right 5,
		/// then All 2 gives 5 + 2 = 7.
		/// </summary>
		private void SetSketchHeightFix()
		{
			int vNumSp = 0;
			int vNumSpLeft = 0;
			int vNumSpRight = 0;
			DataTable vDataSource = null;
			GrapeCity.ActiveReports.SectionReportModel.SubReport vSubreport = null;
			RptMain vSubReport = null;
			
			foreach (DataRow vRow in DtSubReportsData.Rows)
			{
				vSubreport = GetControlByType(Utils.Utils.ToStr(vRow["Type"], "")) as GrapeCity.ActiveReports.SectionReportModel.SubReport;
				vSubReport = GetSubReport(Utils.Utils.ToStr(vRow["Type"], ""));
				if (!Utils.Utils.ToStr(vRow["Show"], "").Equals("NoShow"))
				{
					if (vSubreport != null && (vSubreport).Visible)
					{
						vDataSource = vSubReport?.DataSource as DataTable;
						if (vDataSource != null && vDataSource.Rows.Count > 0)
						{
							if (Utils.Utils.ToStr(vRow["Show"], "").Equals("All"))
							{
								if (vNumSpLeft > 0 || vNumSpRight > 0)
								{
									vNumSp += (vNumSpLeft > vNumSpRight ? vNumSpLeft : vNumSpRight);
								}
								vNumSp += GetSubReportRowCount(Utils.Utils.ToStr(vRow["Type"], ""), vDataSource, vSubReport);
								vNumSpLeft = 0;
								vNumSpRight = 0;
							}
							else if (Utils.Utils.ToStr(vRow["Show"], "").Equals("Left"))
							{
								vNumSpLeft += GetSubReportRowCount(Utils.Utils.ToStr(vRow["Type"], ""), vDataSource, vSubReport);
							}
							else if (Utils.Utils.ToStr(vRow["Show"], "").Equals("Right"))
							{
								vNumSpRight += GetSubReportRowCount(Utils.Utils.ToStr(vRow["Type"], ""), vDataSource, vSubReport);
							}
						}
					}
					else if (Utils.Utils.ToStr(vRow["Type"], "").Equals("Note") || Utils.Utils.ToStr(vRow["Type"], "").Equals("Description"))
					{
						if (Utils.Utils.ToStr(vRow["Show"], "").Equals("All"))
						{
							if (vNumSpLeft > 0 || vNumSpRight > 0)
							{
								vNumSp += (vNumSpLeft > vNumSpRight ? vNumSpLeft : vNumSpRight);
							}
							vNumSp += GetTextLineCount(Utils.Utils.ToStr(vRow["Type"], "").Equals("Note") ? this.txtPosNotes : this.txtPosDescription);
							vNumSpLeft = 0;
							vNumSpRight = 0;
						}
						else if (Utils.Utils.ToStr(vRow["Show"], "").Equals("Left"))
						{
							vNumSpLeft += GetTextLineCount(Utils.Utils.ToStr(vRow["Type"], "").Equals("Note") ? this.txtPosNotes : this.txtPosDescription);
						}
						else if (Utils.Utils.ToStr(vRow["Show"], "").Equals("Right"))
						{
							vNumSpRight += GetTextLineCount(Utils.Utils.ToStr(vRow["Type"], "").Equals("Note") ? this.txtPosNotes : this.txtPosDescription);
						}
					}
				}
			}

			// Adds the columns still open after the last row.
			if (vNumSpLeft > 0 || vNumSpRight > 0)
			{
				vNumSp += (vNumSpLeft > vNumSpRight ? vNumSpLeft : vNumSpRight);
			}
			
			// Pads up to GetMaxNumSpaceCounter(3) for up to 10 lines, and up to
			// GetMaxNumSpaceCounter(4) for 11 to 20. With SketchHeight 60 and 4 lines, the limit
			// is 60 / 3 − 1 = 19, so the loop adds 15 newlines. A count already at or above the
			// limit leaves the box visible but empty.
			if (vNumSp <= 10)
			{
				this.txtSketchFix.Visible = true;
				this.txtSketchFix.Text = "";
				for (int i = vNumSp; i < GetMaxNumSpaceCounter(3); i++)
				{
					this.txtSketchFix.Text += Environment.NewLine;
				}
			}
			else if (vNumSp <= 20)
			{
				this.txtSketchFix.Visible = true;
				this.txtSketchFix.Text = "";
				for (int i = vNumSp; i < GetMaxNumSpaceCounter(4); i++)
				{
					this.txtSketchFix.Text += Environment.NewLine;
				}
			}
			else
			{
				this.txtSketchFix.Visible = false;
			}
		}

		private int GetMaxNumSpaceCounter(int pParam = 3)
		{
			// Integer division of SketchHeight by pParam, minus one. A missing setting gives -1 /
			// 3 = 0, then -1, so no padding is added.
			return Utils.Utils.ToInt(Utils.Utils.ToInt(Settings.Get("SketchHeight", SettingType.Variable), -1) / pParam, -1) - 1;
		}

		private int GetTextLineCount(GrapeCity.ActiveReports.SectionReportModel.TextBox pTxt)
		{
			if (pTxt != null && !Utils.Utils.IsEmpty(pTxt.Text))
			{
				// StringSplitOptions.None keeps blank lines, so "a", blank, "b" counts as 3.
				return pTxt.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
			}
			
			return 0;
		}

		/// <summary>
		/// Counts one line per data row. For "Profiles" with ReinforcementPrint on, each row with a
		/// non-empty SifraArm adds one more line: 4 rows with 2 reinforcements give 6.
		/// </summary>
		private int GetSubReportRowCount(string pType, DataTable pDtData, RptMain pReport)
		{
			if (pDtData != null && pDtData.Rows.Count > 0)
			{
				if (pType.Equals("Profiles"))
				{
					if (Utils.Utils.ToBool(Settings.Get("ReinforcementPrint", SettingType.Variable), false))
					{
						int vCounter = pDtData.Rows.Count;
						foreach (DataRow vRow in pDtData.Rows)
						{
							if (!Utils.Utils.IsEmpty(Utils.Utils.ToStr(vRow["SifraArm"], "")))
							{
								vCounter++;
							}
						}
						return vCounter;
					}
					return pDtData.Rows.Count;
				}
				return pDtData.Rows.Count;
			}
			
			return 0;
		}

		private string GetSeriesName(string pSeriesName, string pBrDok, string pBrSt)
		{
			// SeriesNames holds entries split by "::", each written as key "#_#" name. The key is
			// series, document and position joined with no separator, so "ABC", "12", "3" matches
			// "ABC123".
			if (!Utils.Utils.IsEmpty(SeriesNames))
			{
				string[] vSeriesNames = SeriesNames.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
				foreach(string pItem in vSeriesNames)
				{
					string[] vItem = pItem.Split(new string[] { "#_#" }, StringSplitOptions.RemoveEmptyEntries);
					if ((pSeriesName + pBrDok + pBrSt).Equals(vItem[0].Trim()) && vItem.Length > 1)
					{
						// The first match wins. If none matches, the given series name is returned
						// unchanged.
						return vItem[1].Trim();
					}
				}
			}
			
			return pSeriesName;
		}
		
		private string GetVarnishes(string pVrDok, string pBrDok, string pBrSt)
		{
			string vValue = "";
			
			if (DtVarnishes == null)
			{
				// Loaded on the first call and reused for later positions.
				DtVarnishes = Settings.GetDataSource("DataSourceVarnishes", "", "");
			}
			
			if (!Utils.Utils.IsEmpty(DtVarnishes))
			{
				foreach (DataRow vItem in DtVarnishes.Rows)
				{
					if (Utils.Utils.ToStr(vItem["VrDok"], "").Equals(pVrDok)
					    && Utils.Utils.ToStr(vItem["BrDok"], "").Equals(pBrDok)
					    && Utils.Utils.ToInt(vItem["BrSt"], -1) == Utils.Utils.ToInt(pBrSt, -1)
					   )
					{
						// Varnish names of all matching rows are joined with ", ".
						vValue += (Utils.Utils.IsEmpty(vValue) ? "" : ", ") + vItem["Naziv"].ToString();
					}
				}
			}
			
			return vValue;
		}
	}
}
