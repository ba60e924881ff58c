/*
 * Handles the detail, page and report events of a partial class for the cutting list report.
 * DetailFormat runs once per detail row and does four things: it adds to the running Pn counters,
 * binds or hides each configured subreport against the row's VrDok/BrDok/BrSt key, attaches the
 * sketch image, and fills the item and note text boxes from templates. DetailFormat and
 * DetailBeforePrint share DetailFormatCount, DetailBeforePrintCount, NumLevels and LastNumLevels,
 * so that a print step falling behind its format step still sees the right level count.
 * RptCuttingListPageStart stores PnBrDok, which PageFooterFormat then shows on the same page.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.IO;
using obdaDor.Utils;

namespace obdaDor.Reports.CuttingList
{
    public partial class RptCuttingList : RptMain
	{
        private void DetailFormat(object sender, EventArgs e)
        {			
        	// Format has run more often than BeforePrint, so another row is being formatted before
        	// the last one printed; keep its NumLevels for DetailBeforePrint to restore.
        	if (DetailFormatCount > DetailBeforePrintCount)
			{
				LastNumLevels = NumLevels;
			}
			
			// With the GeneralDataQuantity setting on, every row counts once; otherwise each row
			// is weighted by Kolicina, and an unreadable Kolicina gives -1. Example: RnStBrOk 2
			// with Kolicina 3 adds 6 to PnFrameCount, but only 2 when the setting is on.
			int Qty = Utils.Utils.ToBool(Settings.Get("GeneralDataQuantity", SettingType.Variable), false) ? 1 : Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
        	RptMain SubReport = null;
        	
			PnFrameCount 	+= Utils.Utils.ToInt(Fields["RnStBrOk"].Value, -1) * Qty;
			PnWingCount 	+= Utils.Utils.ToInt(Fields["RnStBrKr"].Value, -1) * Qty;
			// A row with ImaRoletu true adds Qty, and any other row adds nothing.
			PnRollerCount	+= Utils.Utils.ToBool(Fields["ImaRoletu"].Value, false) == true ? 1 * Qty : 0;
			// The four GetCountValue calls share the same key fields and Qty and differ only in
			// the category string, so each total grows only by what GetCountValue returns for that
			// category.
			PnDoorCount		+= GetCountValue(
				Utils.Utils.ToInt(Fields["PnID"].Value, -1),
				Utils.Utils.ToStr(Fields["VrDok"].Value),
				Utils.Utils.ToStr(Fields["BrDok"].Value),
				Utils.Utils.ToInt(Fields["BrSt"].Value, -1),
				"Door", Qty
			);
			PnWindowCount	+= GetCountValue(
				Utils.Utils.ToInt(Fields["PnID"].Value, -1),
				Utils.Utils.ToStr(Fields["VrDok"].Value),
				Utils.Utils.ToStr(Fields["BrDok"].Value),
				Utils.Utils.ToInt(Fields["BrSt"].Value, -1),
				"Window", Qty
			);
			PnShutterCount	+= GetCountValue(
				Utils.Utils.ToInt(Fields["PnID"].Value, -1),
				Utils.Utils.ToStr(Fields["VrDok"].Value),
				Utils.Utils.ToStr(Fields["BrDok"].Value),
				Utils.Utils.ToInt(Fields["BrSt"].Value, -1),
				"Shutter", Qty
			);
			PnSlidingCount	+= GetCountValue(
				Utils.Utils.ToInt(Fields["PnID"].Value, -1),
				Utils.Utils.ToStr(Fields["VrDok"].Value),
				Utils.Utils.ToStr(Fields["BrDok"].Value),
				Utils.Utils.ToInt(Fields["BrSt"].Value, -1),
				"Sliding", Qty
			);
			
			// Each row of DtSubReportsData names one subreport Type and its Show mode, and the
			// rows are handled in table order.
			foreach (DataRow dr in DtSubReportsData.Rows)
			{
				SubReport = GetSubReport(Utils.Utils.ToStr(dr["Type"]));
				
				// Rows marked NoShow hide their subreport and skip binding, so no data source is
				// built for them.
				if (Utils.Utils.ToStr(dr["Show"]).Equals("NoShow"))
				{
					SubReport?.HideReport();
					continue;
				}
				
				// Each case filters its data source to the current row's VrDok, BrDok and BrSt and
				// then hosts either the override from SubReportGroups for that Type or the default
				// instance. A Type that matches no case is not rebound, but it still goes through
				// the empty check below.
				switch (Utils.Utils.ToStr(dr["Type"]))
				{
					case "Profiles":		// Profili
						// Quantity is set only for the subreports that take it, and it comes
						// straight from Kolicina whatever the GeneralDataQuantity setting says.
						SubRptProfiles.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						// Field values go through FilterValue so that a quote inside a value
						// cannot end the quoted literal early in the filter expression.
						SubRptProfiles.DataSource = Settings.GetDataSource("DataSourceProfiles", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceProfilesOrderBy", SettingType.DataSource)));
						subRptProfiles.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptProfiles);
						break;
					case "Fillings": 	// Ispune
						SubRptFillings.DataSource = Settings.GetDataSource("DataSourceFillings", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceFillingsOrderBy", SettingType.DataSource)));
						subRptFillings.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptFillings);
						break;
					case "Fittings":		// Okovi
						SubRptFittings.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);						
						SubRptFittings.DataSource = Settings.GetDataSource("DataSourceFittings", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceFittingsOrderBy", SettingType.DataSource)));
						subRptFittings.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptFittings);
						break;
					case "FittingsSubGroups":	// Okovi - Podgrupe
						SubRptFittingsSubGroups.DataSource = Settings.GetDataSource("DataSourceFittingsSubGroups", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceFittingsSubGroupsOrderBy", SettingType.DataSource)));
						subRptFittingsSubGroups.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptFittingsSubGroups);
						break;
					case "RollersSubGroups":	// Roleri - Podgrupe
						SubRptRollersSubGroups.DataSource = Settings.GetDataSource("DataSourceRollersSubGroups", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceRollersSubGroupsOrderBy", SettingType.DataSource)));
						subRptRollersSubGroups.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptRollersSubGroups);
						break;
					case "FittingsConfigs":	// Okovi - Konfiguracija
						SubRptFittingsConfigs.DataSource = Settings.GetDataSource("DataSourceFittingsConfigs", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceFittingsConfigsOrderBy", SettingType.DataSource)));
						subRptFittingsConfigs.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptFittingsConfigs);
						break;
					case "RollersConfigs":	// Roleri - Konfiguracija
						SubRptRollersConfigs.DataSource = Settings.GetDataSource("DataSourceRollersConfigs", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceRollersConfigsOrderBy", SettingType.DataSource)));
						subRptRollersConfigs.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptRollersConfigs);
						break;
					case "Joints": 		// Spojevi
						SubRptJoints.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						// Joints, Equipments and Gaskets all read DataSourceMaterials and differ
						// only in the extra Vrsta condition and the target subreport.
						SubRptJoints.DataSource = Settings.GetDataSource("DataSourceMaterials", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "' AND Vrsta = 'Joint'", Utils.Utils.ToStr(Settings.Get("DataSourceMaterialsOrderBy", SettingType.DataSource)));
						subRptJoints.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptJoints);
						break;
					case "Equipments": 	// Oprema
						SubRptEquipments.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						SubRptEquipments.DataSource = Settings.GetDataSource("DataSourceMaterials", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "' AND Vrsta = 'Equipment'", Utils.Utils.ToStr(Settings.Get("DataSourceMaterialsOrderBy", SettingType.DataSource)));
						subRptEquipments.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptEquipments);
						break;
					case "Gaskets": 		// Materijal za brtvljenje
						SubRptGaskets.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						SubRptGaskets.DataSource = Settings.GetDataSource("DataSourceMaterials", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "' AND Vrsta = 'Gasket'", Utils.Utils.ToStr(Settings.Get("DataSourceMaterialsOrderBy", SettingType.DataSource)));
						subRptGaskets.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptGaskets);
						break;
					case "Rollers":		// Roleti
						SubRptRollers.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						SubRptRollers.DataSource = Settings.GetDataSource("DataSourceRollers", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceRollersOrderBy", SettingType.DataSource)));
						subRptRollers.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptRollers);
						break;
					case "Sills": 		// Stepenice
						SubRptSills.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						SubRptSills.DataSource = Settings.GetDataSource("DataSourceSills", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceSillsOrderBy", SettingType.DataSource)));
						subRptSills.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptSills);
						break;
					case "Zaluzine": 	// Zaluzine
						SubRptZaluzine.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						SubRptZaluzine.DataSource = Settings.GetDataSource("DataSourceZaluzine", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceZaluzineOrderBy", SettingType.DataSource)));
						subRptZaluzine.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptZaluzine);
						break;					
					case "Reinforcements":  // Ojačanja
						SubRptReinforcements.Quantity = Utils.Utils.ToInt(Fields["Kolicina"].Value, -1);
						SubRptReinforcements.DataSource = Settings.GetDataSource("DataSourceReinforcements", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceReinforcementsOrderBy", SettingType.DataSource)));
						subRptReinforcements.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptReinforcements);
						break;	
					case "ItemBarcode":  // Barkod stavke
						SubRptItemBarcode.DataSource = Settings.GetDataSource("DataSourceItemBarcode", "VrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["VrDok"].Value)) + "' AND BrDok = '" + FilterValue(Utils.Utils.ToStr(Fields["BrDok"].Value)) + "' AND BrSt = '" + FilterValue(Utils.Utils.ToStr(Fields["BrSt"].Value)) + "'", Utils.Utils.ToStr(Settings.Get("DataSourceItemBarcodeOrderBy", SettingType.DataSource)));
						subRptItemBarcode.Report = (!Utils.Utils.IsEmpty(SubReportGroups) && SubReportGroups.ContainsKey(Utils.Utils.ToStr(dr["Type"])) ? SubReportGroups[Utils.Utils.ToStr(dr["Type"])] : SubRptItemBarcode);
						break;					
				}

				// A subreport whose data source holds no rows is hidden; otherwise it gets its
				// section defaults back, which undoes any hiding from an earlier row.
				if (!Utils.Utils.ToStr(dr["Show"]).Equals("NoShow") && SubReport != null)
				{
					if (Utils.Utils.IsDtEmpty(SubReport.DataSource))
					{
						SubReport?.HideReport();
					}
					else
					{
						SubReport?.SetSectionDefaults();
					}
				}
			}

			#region Sketch

			// Any SketchShow value other than NoShow enables the sketch, including an empty or
			// missing setting.
			if (!Utils.Utils.ToStr(Settings.Get("SketchShow", SettingType.Variable)).Equals("NoShow"))
			{
				subRptSketch.Report = SubRptSketch;
				// The file name is built from the row key, so VrDok "RN", BrDok "15" and BrSt "3"
				// look for RN-15-3.bmp in SketchDir.
				ImagePath = Path.Combine(Utils.Utils.ToStr(CalculatedFields["SketchDir"].Value), Utils.Utils.ToStr(Fields["VrDok"].Value) + "-" + Utils.Utils.ToStr(Fields["BrDok"].Value) + "-" + Utils.Utils.ToStr(Fields["BrSt"].Value) + ".bmp");
				
				if (File.Exists(ImagePath))
				{
					imgSketch.Image = Image.FromFile(ImagePath);
					SubRptSketch.ImagePath = ImagePath;
					// The sketch subreport gets the path and the height of its host control so it
					// can size the image to that control.
					SubRptSketch.ImageHeight = subRptSketch.Height;
				}
				else
				{
					// Both image references are cleared when the file is missing, so the previous
					// row's sketch does not carry over.
					imgSketch.Image = null;
					SubRptSketch.ImagePath = "";
				}
			}

			#endregion Sketch

			if (txtItem.Visible)
			{
				// PositionName is a template with $Name$ placeholders. Each Replace works on the
				// output of the one before it, so a template "$BrSt$ - $Naziv$" with BrSt 3 and
				// Naziv "X1" becomes "3 - X1".
				txtItem.Text = PositionName;

				txtItem.Text = txtItem.Text.Replace("$BrSt$", Utils.Utils.ToStr(Fields["BrSt"].Value));
				txtItem.Text = txtItem.Text.Replace("$Naziv$", Utils.Utils.ToStr(Fields["Naziv"].Value));
				txtItem.Text = txtItem.Text.Replace("$Kolicina$", Utils.Utils.ToStr(Fields["Kolicina"].Value));
				txtItem.Text = txtItem.Text.Replace("$Serija$", GetSeriesName(Utils.Utils.ToStr(Fields["Serija"].Value), Utils.Utils.ToStr(Fields["BrDok"].Value), Utils.Utils.ToStr(Fields["BrSt"].Value)));
				txtItem.Text = txtItem.Text.Replace("$Boja$", Utils.Utils.ToStr(Fields["Boja"].Value));
				txtItem.Text = txtItem.Text.Replace("$TipBrtvi$", Utils.Utils.ToStr(Fields["TipBrtvi"].Value));
				txtItem.Text = txtItem.Text.Replace("$Pogled$", Utils.Utils.ToStr(Fields["Pogled"].Value));
				txtItem.Text = txtItem.Text.Replace("$Oznaka$", Utils.Utils.ToStr(Fields["Oznaka"].Value));
				
				txtItem.Text = txtItem.Text.Replace("$Objekt$", Utils.Utils.ToStr(Fields["Objekt"].Value));

				txtItem.Text = txtItem.Text.Replace("$PartnerSifra$", Utils.Utils.ToStr(Fields["PartnerSifra"].Value));
				// The $PartnerNaziv$ placeholder is filled from the Partner field.
				txtItem.Text = txtItem.Text.Replace("$PartnerNaziv$", Utils.Utils.ToStr(Fields["Partner"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerAdresa$", Utils.Utils.ToStr(Fields["PartnerAdresa"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerPosta$", Utils.Utils.ToStr(Fields["PartnerPosta"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerMjesto$", Utils.Utils.ToStr(Fields["PartnerMjesto"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerDrzava$", Utils.Utils.ToStr(Fields["PartnerDrzava"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerOIB$", Utils.Utils.ToStr(Fields["PartnerOib"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerPDVID$", Utils.Utils.ToStr(Fields["PartnerPdvID"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerMatBr$", Utils.Utils.ToStr(Fields["PartnerMatBr"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerTelefon$", Utils.Utils.ToStr(Fields["PartnerTelefon"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerFax$", Utils.Utils.ToStr(Fields["PartnerFax"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerGsm$", Utils.Utils.ToStr(Fields["PartnerGsm"].Value));
				txtItem.Text = txtItem.Text.Replace("$PartnerEmail$", Utils.Utils.ToStr(Fields["PartnerEmail"].Value));

				// $BrPn$ does not match inside $BrPnSt$ because of the closing dollar sign, so
				// these two replacements are independent of each other.
				txtItem.Text = txtItem.Text.Replace("$BrPn$", Utils.Utils.ToStr(Fields["PnBrDokF"].Value));
				txtItem.Text = txtItem.Text.Replace("$BrPnSt$", Utils.Utils.ToStr(Fields["PnBrSt"].Value));		
				
				// GetVarnishes is called only when the template uses $Lakovi$, so rows without
				// that placeholder skip the lookup.
				if (txtItem.Text.Contains("$Lakovi$"))
				{
					txtItem.Text = txtItem.Text.Replace("$Lakovi$", GetVarnishes(Utils.Utils.ToStr(Fields["VrDok"].Value), Utils.Utils.ToStr(Fields["BrDok"].Value), Utils.Utils.ToStr(Fields["BrSt"].Value)));
				}
			}

			if (txtPosNotes.Visible) 
			{
				// Notes start from the PositionNotes template each row. Each variable is replaced
				// only when IsNoteContainsVar finds it, and a missing field or a null value
				// becomes an empty string.
				txtPosNotes.Text = PositionNotes;
				
				if (IsNoteContainsVar(txtPosNotes.Text, "NapMon"))
				{
					txtPosNotes.Text = GetNoteValue(txtPosNotes.Text, "NapMon", Fields["Napomena"] == null || Fields["Napomena"].Value == null ? "" : Utils.Utils.ToStr(Fields["Napomena"].Value));
				}
				
				if (IsNoteContainsVar(txtPosNotes.Text, "BrPn"))
				{
					txtPosNotes.Text = GetNoteValue(txtPosNotes.Text, "BrPn", Fields["PnBrDokF"] == null || Fields["PnBrDokF"].Value == null ? "" : Utils.Utils.ToStr(Fields["PnBrDokF"].Value));
				}
				
				if (IsNoteContainsVar(txtPosNotes.Text, "BrPnSt"))
				{
					txtPosNotes.Text = GetNoteValue(txtPosNotes.Text, "BrPnSt", Fields["PnBrSt"] == null || Fields["PnBrSt"].Value == null ? "" : Utils.Utils.ToStr(Fields["PnBrSt"].Value));
				}				
				
				if (IsNoteContainsVar(txtPosNotes.Text, "NapPL"))
				{
					// NapPL comes from GetPositionNote, looked up by PnID and BrSt, with -1 for
					// either value when it cannot be read.
					txtPosNotes.Text = GetNoteValue(txtPosNotes.Text, "NapPL", GetPositionNote(Utils.Utils.ToInt(Fields["PnID"].Value, -1), Utils.Utils.ToInt(Fields["BrSt"].Value, -1)));
				}

				if (IsNoteContainsVar(txtPosNotes.Text, "NapSys"))
				{
					txtPosNotes.Text = GetNoteValue(txtPosNotes.Text, "NapSys", GetPositionSysNotes(Utils.Utils.ToStr(Fields["BrDok"].Value), Utils.Utils.ToStr(Fields["BrSt"].Value)));
				}

				// $NoviRed$ becomes a line break and $EXT$ is removed, once every variable has
				// been filled.
				txtPosNotes.Text = txtPosNotes.Text.Replace("$NoviRed$", System.Environment.NewLine).Replace("$EXT$", "");

				TrimmedNotes = txtPosNotes.Text;
				// A note made only of line breaks and spaces is treated as empty. Example:
				// "$NoviRed$ $NoviRed$" trims to "", so the box is cleared and shows nothing.
				TrimmedNotes = TrimmedNotes.Replace(System.Environment.NewLine, "").Trim();

				if (Utils.Utils.IsEmpty(TrimmedNotes))
				{
					txtPosNotes.Text = "";
				}
			}
			
			SetSketchFix();
			SetSketchHeightFix();
			
			// The increment must stay last so that the comparison at the top of the next call
			// counts this row as formatted.
			DetailFormatCount++;
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted filter literal: O'Neil
		/// becomes O''Neil. A null stays null, and when concatenated into the filter it gives an
		/// empty literal.
		/// </summary>
		private static string FilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Runs SetSubReports(true) before each detail prints. When Format is at least two calls
		/// ahead, it swaps in the NumLevels saved by DetailFormat and then restores the current
		/// value. Example: with DetailFormatCount 3 and DetailBeforePrintCount 1, 3 - 1 &gt; 1
		/// holds, so LastNumLevels is used for this print.
		/// </summary>
		private void DetailBeforePrint(object sender, EventArgs e)
		{
			int tLevels;
			
			if (DetailFormatCount - 1 > DetailBeforePrintCount)
			{
				tLevels = NumLevels;
				NumLevels = LastNumLevels;
				SetSubReports(true);
				NumLevels = tLevels;
				// LastNumLevels is reset to the current value, so a later swap reuses it unless
				// DetailFormat saves a newer one.
				LastNumLevels = tLevels;
			}
			else
			{
				SetSubReports(true);
			}
					
			DetailBeforePrintCount++;
		}

		private void RptCuttingListPageStart(object sender, EventArgs e)
		{
			// With IsPn on, the page shows PnBrDokF; otherwise it shows BrDokF. The value is kept
			// in PnBrDok for the footer of the same page.
			PnBrDok = Utils.Utils.ToStr(Fields[Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) ? "PnBrDokF" : "BrDokF"].Value);
			lblHeading.Text = Utils.Utils.ToStr(Settings.Get("ReportName", SettingType.Variable)) + " " + PnBrDok;
		}
		
		private void PageFooterFormat(object sender, EventArgs e)
		{
			// The translation key ends in Pn or Rn to match the heading choice, and the fallback
			// text is used when no translation is found. The number shown is the one stored at
			// page start.
			txtPnRnInfo.Text = Util.GetTranslation("RptCuttingList_lbl" + (Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) ? "Pn" : "Rn"), (Utils.Utils.ToBool(Settings.Get("IsPn", SettingType.Variable), false) ? "Proizvodni nalog" : "Radni nalog") + ": ") + PnBrDok;
		}
		
		private void RptCuttingListReportEnd(object sender, EventArgs e)
		{
			LogData.ToString();
		}
	}
}
