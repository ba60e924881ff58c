/*
 * Sets up a cutting-list report when it starts, then fills the document group header and footer
 * each time a group is formatted. On start it reads settings variables into report fields and
 * creates the sketch subreport. It then walks the subreport configuration rows, creating one
 * subreport per row type and optionally wrapping it in a container keyed by type, so later rows
 * can attach to it through RelType. The group header zeroes the per-document counters, expands
 * note tokens and filters the extra-components subreport. The group footer writes those counters
 * into the general-data template.
 */
using System;
using System.Data;
using System.Drawing;
using GrapeCity.ActiveReports.SectionReportModel;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
	public partial class RptCuttingList : RptMain
	{
		/// <summary>
		/// Runs the shared ReportStart for the main report first; SetGroupFooter and SetSubReports
		/// are called only after every subreport object below has been created.
		/// </summary>
		private void RptReportStart(object sender, EventArgs e)
		{
			// Holds the subreport built for the current configuration row; a Type with no matching
			// case leaves it null.
			RptMain rp = null;

			// The main report passes false as the last argument, while every subreport and
			// container below passes true.
			Util = ReportUtil.ReportStart(this, "RptCuttingList", Settings, false);

			//DS and Fields
			fldDok.Formula = Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) ? "=PnID" : "=VrDok+BrDok";

			//Dodatni DS
			DtSubReportsData = GetSubReportsData("SubReportsData");
			// Text templates and lookup tables read here are used later by the group header and
			// footer handlers.
			PositionName = Utils.Utils.ToStr(Settings.Get("PositionName", SettingType.Variable), "");
			SeriesNames = Utils.Utils.ToStr(Settings.Get("SeriesNames", SettingType.Variable), "");
			PositionNotes = Utils.Utils.ToStr(Settings.Get("PositionNotes", SettingType.Variable), "");
			PositionNoteList = GetPositionNotes("DataSourceNotes");

			// Document-level notes are loaded only in non-IsPn mode, the only branch of the group
			// header that reads them.
			if (!Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false))
			{
				PositionRnNoteList = GetPositionRnNotes("DataSourceRnNotes");
			}

			PnNotes = Utils.Utils.ToStr(Settings.Get("PlNotes", SettingType.Variable), "");
			GeneralData = Utils.Utils.ToStr(Settings.Get("GeneralDataName", SettingType.Variable), "");
			// Empty filter and order strings load the types data source unfiltered.
			DtPnStTypes = Settings.GetDataSource("DataSourceTypes", "", "");

			// Needs DtSubReportsData, so it must stay after GetSubReportsData.
			NumLevels = GetSubReportsDataLevelCount(DtSubReportsData);
			CustomerNameFormat = Utils.Utils.ToStr(Settings.Get("CustomerNameFormat", SettingType.Variable), "");

			//Detail
			detail.KeepTogether = Utils.Utils.ToBool(Settings.Get("PosKeepTogether", SettingType.Variable), false);
			// When true, a page break follows each detail; when false, NewPage keeps its designed
			// value.
			if (Utils.Utils.ToBool(Settings.Get("OnePozNewPage", SettingType.Variable), false))
			{
				detail.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
			}

			//Subreports
			if (!Utils.Utils.ToStr(Settings.Get("SketchShow", SettingType.Variable), "").Equals("NoShow"))
			{
				// Built unless SketchShow is exactly "NoShow"; any other value, including empty,
				// creates it.
				SubRptSketch = new SubRptSketch(Settings);
				ReportUtil.ReportStart(SubRptSketch, "SubRptSketch", Settings, true);
			}

			foreach (DataRow drSubReport in DtSubReportsData.Rows)
			{
				// A "NoShow" row gets neither a subreport nor a container, so later rows naming it
				// in RelType attach to nothing.
				if (!Utils.Utils.ToStr(drSubReport["Show"], "").Equals("NoShow"))
				{
					// Reset per row so the previous row's container or subreport is not reused.
					SubRptContainer = null;
					rp = null;
					// The container is created before the switch so the subreport chosen below can
					// be added to it.
					if (Utils.Utils.ToBool(drSubReport["HasChilds"], false))
					{
						SubRptContainer = new SubRptContainer(Settings);
					}

					// Some types share a class: both SubGroups cases use SubRptFittingsSubGroups
					// with a different group name, and Joints, Equipments and Gaskets use
					// SubRptMaterials with a different RptMaterialType.
					switch (Utils.Utils.ToStr(drSubReport["Type"], ""))
					{
						case "Profiles":
							SubRptProfiles = new SubRptProfiles(Settings);
							ReportUtil.ReportStart(SubRptProfiles, "SubRptProfiles", Settings, true);
							rp = SubRptProfiles;
							break;
						case "Fillings":
							SubRptFillings = new SubRptFillings(Settings);
							ReportUtil.ReportStart(SubRptFillings, "SubRptFillings", Settings, true);
							rp = SubRptFillings;
							break;
						case "Fittings":
							SubRptFittings = new SubRptFittings(Settings);
							ReportUtil.ReportStart(SubRptFittings, "SubRptFittings", Settings, true);
							rp = SubRptFittings;
							break;
						case "FittingsSubGroups":
							SubRptFittingsSubGroups = new SubRptFittingsSubGroups(Settings, "Fittings");
							ReportUtil.ReportStart(SubRptFittingsSubGroups, "SubRptFittingsSubGroups", Settings, true);
							rp = SubRptFittingsSubGroups;
							break;
						case "RollersSubGroups":
							SubRptRollersSubGroups = new SubRptFittingsSubGroups(Settings, "Rollers");
							ReportUtil.ReportStart(SubRptRollersSubGroups, "SubRptRollersSubGroups", Settings, true);
							rp = SubRptRollersSubGroups;
							break;
						case "FittingsConfigs":
							SubRptFittingsConfigs = new SubRptFittingsConfigs(Settings);
							ReportUtil.ReportStart(SubRptFittingsConfigs, "SubRptFittingsConfigs", Settings, true);
							rp = SubRptFittingsConfigs;
							break;
						case "RollersConfigs":
							SubRptRollersConfigs = new SubRptRollersConfigs(Settings);
							ReportUtil.ReportStart(SubRptRollersConfigs, "SubRptRollersConfigs", Settings, true);
							rp = SubRptRollersConfigs;
							break;
						case "Joints":
							SubRptJoints = new SubRptMaterials(Settings, RptMaterialType.Joints);
							ReportUtil.ReportStart(SubRptJoints, "SubRptJoints", Settings, true);
							rp = SubRptJoints;
							break;
						case "Equipments":
							SubRptEquipments = new SubRptMaterials(Settings, RptMaterialType.Equipments);
							ReportUtil.ReportStart(SubRptEquipments, "SubRptEquipments", Settings, true);
							rp = SubRptEquipments;
							break;
						case "Gaskets":
							SubRptGaskets = new SubRptMaterials(Settings, RptMaterialType.Gaskets);
							ReportUtil.ReportStart(SubRptGaskets, "SubRptGaskets", Settings, true);
							rp = SubRptGaskets;
							break;
						case "Rollers":
							SubRptRollers = new SubRptRollers(Settings);
							ReportUtil.ReportStart(SubRptRollers, "SubRptRollers", Settings, true);
							rp = SubRptRollers;
							break;
						case "Sills":
							SubRptSills = new SubRptSills(Settings);
							ReportUtil.ReportStart(SubRptSills, "SubRptSills", Settings, true);
							rp = SubRptSills;
							break;
						case "Zaluzine":
							SubRptZaluzine = new SubRptZaluzine(Settings);
							ReportUtil.ReportStart(SubRptZaluzine, "SubRptZaluzine", Settings, true);
							rp = SubRptZaluzine;
							break;
						case "Reinforcements":
							SubRptReinforcements = new SubRptReinforcements(Settings);
							ReportUtil.ReportStart(SubRptReinforcements, "SubRptReinforcements", Settings, true);
							rp = SubRptReinforcements;
							break;
						case "ItemBarcode":
							SubRptItemBarcode = new SubRptItemBarcode(Settings);
							ReportUtil.ReportStart(SubRptItemBarcode, "SubRptItemBarcode", Settings, true);
							rp = SubRptItemBarcode;
							break;
					}

					if (rp != null)
					{
						// FontSize defaults to 8; only a different value builds a new regular font
						// in AppSettings.FontName. For example, 10 gives a 10-point font, while 8
						// or a missing value uses LblDataFont.
						rp.FontChanged(Utils.Utils.ToFloat(drSubReport["FontSize"], 8) != 8 ? new Font(AppSettings.FontName, Utils.Utils.ToFloat(drSubReport["FontSize"], 8), FontStyle.Regular) : LblDataFont);
					}

					if (SubRptContainer != null)
					{
						// The container's ReportStart name is the prefix plus the row type, for
						// example "SubRptContainerProfiles", and the same type string keys it in
						// SubReportGroups.
						ReportUtil.ReportStart(SubRptContainer, "SubRptContainer" + Utils.Utils.ToStr(drSubReport["Type"], ""), Settings, true);
						SubRptContainer.AddSubReport(rp);
						SubReportGroups.Add(Utils.Utils.ToStr(drSubReport["Type"], ""), SubRptContainer);
					}

					// RelType attaches this row's subreport to a container registered by an
					// earlier row, so a parent row must come before its children in
					// DtSubReportsData. A row can sit both in its own container and in its
					// parent's.
					if (!Utils.Utils.IsEmpty(Utils.Utils.ToStr(drSubReport["RelType"], "")))
					{
						if (!Utils.Utils.IsEmpty(SubReportGroups))
						{
							if (SubReportGroups.ContainsKey(Utils.Utils.ToStr(drSubReport["RelType"], "")))
							{
								((SubRptContainer)SubReportGroups[Utils.Utils.ToStr(drSubReport["RelType"], "")]).AddSubReport(rp);
							}
						}
					}
				}
			}

			// Created only when ExtraComponentsPrint is set; its data source is assigned per group
			// in the group header.
			if (Utils.Utils.ToBool(Settings.Get("ExtraComponentsPrint", SettingType.Variable), false))
			{
				SubRptExtraComponents = new SubRptMaterials(Settings, RptMaterialType.ExtraComponents);
				ReportUtil.ReportStart(SubRptExtraComponents, "SubRptExtraComponents", Settings, true);
			}

			// Both setup calls work on the subreport objects assigned above.
			SetGroupFooter();
			SetSubReports(false);

			txtCompany.Text = GetCalculatedField<string>("Company");
			lblHeading.Text = Utils.Utils.ToStr(Settings.Get("ReportName", SettingType.Variable), "");
		}

		/// <summary>
		/// Zeroes the type counters at the start of each document group, so the footer shows counts
		/// for that group only.
		/// </summary>
		private void GroupHeaderDokFormat(object sender, EventArgs e)
		{
			PnFrameCount = 0;
			PnWingCount = 0;
			PnRollerCount = 0;
			PnDoorCount = 0;
			PnWindowCount = 0;
			PnShutterCount = 0;
			PnSlidingCount = 0;

			SetGroupHeader();

			//Pozicija bilješke
			if ((txtPnNotes.Visible))
			{
				// Starts from the PnNotes template on every group, so substitutions from the
				// previous group never carry over.
				txtPnNotes.Text = PnNotes;

				// In non-IsPn mode, tokens are filled from GlNapomena and from document notes
				// looked up by BrDok with codes NAP_ALL, NAP_PROD and NAP_PROIZ, and NapPL is
				// replaced with an empty value.
				if (!Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false))
				{
					if (IsNoteContainsVar(txtPnNotes.Text, "NapRnGl"))
					{
						txtPnNotes.Text = GetNoteValue(txtPnNotes.Text, "NapRnGl", Utils.Utils.ToStr(Fields["GlNapomena"].Value, ""));
					}

					if (IsNoteContainsVar(txtPnNotes.Text, "NapRnAll"))
					{
						txtPnNotes.Text = GetNoteValue(txtPnNotes.Text, "NapRnAll", GetPositionRnNote(Utils.Utils.ToStr(Fields["BrDok"].Value, ""), "NAP_ALL"));
					}

					if (IsNoteContainsVar(txtPnNotes.Text, "NapRnProd"))
					{
						txtPnNotes.Text = GetNoteValue(txtPnNotes.Text, "NapRnProd", GetPositionRnNote(Utils.Utils.ToStr(Fields["BrDok"].Value, ""), "NAP_PROD"));
					}

					if (IsNoteContainsVar(txtPnNotes.Text, "NapRnProiz"))
					{
						txtPnNotes.Text = GetNoteValue(txtPnNotes.Text, "NapRnProiz", GetPositionRnNote(Utils.Utils.ToStr(Fields["BrDok"].Value, ""), "NAP_PROIZ"));
					}

					if (IsNoteContainsVar(txtPnNotes.Text, "NapPL"))
					{
						txtPnNotes.Text = GetNoteValue(txtPnNotes.Text, "NapPL", "");
					}
				}
				else
				{
					// In IsPn mode only NapPL is filled, from the position note for PnID (-1 when
					// the field can't be converted).
					if (IsNoteContainsVar(txtPnNotes.Text, "NapPL"))
					{
						txtPnNotes.Text = GetNoteValue(txtPnNotes.Text, "NapPL", GetPositionNote(Utils.Utils.ToInt(Fields["PnID"].Value, -1, true), 0));
					}
				}

				// Runs after all token substitutions, so $NoviRed$ inside substituted note values
				// also becomes a line break.
				txtPnNotes.Text = txtPnNotes.Text.Replace("$NoviRed$", Environment.NewLine);

				//Da li je sadržaj note prazna stringa (zbog određivanja da li je visible true ili false)
				TrimmedNotes = txtPnNotes.Text;
				// Drops line breaks and surrounding spaces only for this emptiness test. For
				// example, a result of just "$NoviRed$ " reduces to empty, and the textbox is
				// cleared.
				TrimmedNotes = TrimmedNotes.Replace(Environment.NewLine, "").Trim();
				if (Utils.Utils.IsEmpty(TrimmedNotes))
				{
					txtPnNotes.Text = "";
				}
			}

			//Podizvestaj extra componenti
			if ((subRptExtraComponents.Visible))
			{
				// The key filter is "PnID = 42" in IsPn mode; otherwise it matches VrDok and BrDok
				// as quoted strings with embedded single quotes doubled.
				string SubRptWhere = Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) ? "PnID = " + Utils.Utils.ToStr(Fields["PnID"].Value, "") : "VrDok = '" + Utils.Utils.ToStr(Fields["VrDok"].Value, "").Replace("'", "''") + "' AND BrDok = '" + Utils.Utils.ToStr(Fields["BrDok"].Value, "").Replace("'", "''") + "'";
				SubRptWhere += " AND (";
				// Each enabled component kind appends one Vrsta test joined by OR. For example,
				// Fittings plus CNC gives "(Vrsta = 'Fitting' OR Vrsta = 'AdditionalComp')".
				string ConditionsOR = "";

				if (Utils.Utils.ToBool(Settings.Get("ExtraComponentsFittings", SettingType.Variable), false))
				{
					ConditionsOR += (Utils.Utils.IsEmpty(ConditionsOR) ? "" : " OR ") + "Vrsta = 'Fitting'";
				}

				if (Utils.Utils.ToBool(Settings.Get("ExtraComponentsRollers", SettingType.Variable), false))
				{
					ConditionsOR += (Utils.Utils.IsEmpty(ConditionsOR) ? "" : " OR ") + "Vrsta = 'Roller'";
				}

				if (Utils.Utils.ToBool(Settings.Get("ExtraComponentsEquipments", SettingType.Variable), false))
				{
					ConditionsOR += (Utils.Utils.IsEmpty(ConditionsOR) ? "" : " OR ") + "Vrsta = 'Equipment'";
				}

				if (Utils.Utils.ToBool(Settings.Get("ExtraComponentsCNC", SettingType.Variable), false))
				{
					ConditionsOR += (Utils.Utils.IsEmpty(ConditionsOR) ? "" : " OR ") + "Vrsta = 'AdditionalComp'";
				}

				// With no kind enabled, "1 = 0" matches no rows, so the subreport is hidden below.
				SubRptWhere += Utils.Utils.IsEmpty(ConditionsOR) ? "1 = 0)" : ConditionsOR + ")";

				// The ordering comes from a DataSource-type setting, not a Variable.
				SubRptExtraComponents.DataSource = Settings.GetDataSource("DataSourceExtraComponents", SubRptWhere, Utils.Utils.ToStr(Settings.Get("DataSourceExtraComponentsOrderBy", SettingType.DataSource), ""));
				subRptExtraComponents.Report = SubRptExtraComponents;

				// With no rows, the subreport, its label and both separator lines are hidden,
				// moved to the origin, and the label's height is set to zero, shrinking the space
				// they take in the header.
				if (Utils.Utils.IsDtEmpty(SubRptExtraComponents.DataSource))
				{
					subRptExtraComponents.Visible = false;
					lineGroupDok3.Visible = false;
					lineGroupDok4.Visible = false;
					lblExtraComponents.Visible = false;
					lblExtraComponents.Location = new PointF(0, 0);
					lblExtraComponents.Height = 0;
					subRptExtraComponents.Location = new PointF(0, 0);
					lineGroupDok3.Location = new PointF(0, 0);
					lineGroupDok4.Location = new PointF(0, 0);
				}
			}
		}

		/// <summary>
		/// Runs only when the general-data template is not blank and GeneralDataPrint is set.
		/// </summary>
		private void GroupFooterDokFormat(object sender, EventArgs e)
		{
			//Opće podatke
			if (!Utils.Utils.IsEmpty(GeneralData.Trim()) && Utils.Utils.ToBool(Settings.Get("GeneralDataPrint", SettingType.Variable), false))
			{
				string NewValue = GeneralData;

				// Each token becomes its label's text followed by the group counter. For example,
				// a wing label "Wings: " and PnWingCount 3 give "Wings: 3".
				NewValue = NewValue.Replace("$BrojKrila$", lblWingCount.Text + Utils.Utils.ToStr(PnWingCount, ""));
				NewValue = NewValue.Replace("$BrojOkvira$", lblFrameCount.Text + Utils.Utils.ToStr(PnFrameCount, ""));
				NewValue = NewValue.Replace("$BrojRoleta$", lblRollerCount.Text + Utils.Utils.ToStr(PnRollerCount, ""));
				NewValue = NewValue.Replace("$BrojVrata$", lblDoorCount.Text + Utils.Utils.ToStr(PnDoorCount, ""));
				NewValue = NewValue.Replace("$BrojProzora$", lblWindowCount.Text + Utils.Utils.ToStr(PnWindowCount, ""));
				NewValue = NewValue.Replace("$BrojGrilja$", lblShutterCount.Text + Utils.Utils.ToStr(PnShutterCount, ""));
				NewValue = NewValue.Replace("$BrojKlizna$", lblSlidingCount.Text + Utils.Utils.ToStr(PnSlidingCount, ""));
				// Line breaks are expanded after the counters are substituted.
				NewValue = NewValue.Replace("$NoviRed$", Environment.NewLine);

				SetGeneralDataText(NewValue);
			}
		}
	}
}
