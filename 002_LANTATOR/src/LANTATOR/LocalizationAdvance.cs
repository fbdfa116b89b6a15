/*
 * Two DevExpress grid localizers supply German and French text for the grid's column menus, filter
 * builder, filter popups, find panel, footer menu and navigator. The grid asks GetLocalizedString
 * for the string of a GridStringId. Each override switches on that id and returns either a literal
 * in its language or a member of TS, which is reached through the static import of Utilities. Any
 * id not listed is passed to the base GridLocalizer. Neither class holds fields, so one instance
 * can answer any number of calls in any order.
 */
using System;
using DevExpress.XtraGrid.Localization;
using static LANTATOR.Utilities;

namespace LANTATOR
{
    /// <summary>
    /// German localizer: it covers a small set of ids, mostly the column header menu and filter
    /// popup, and relies on the base class for everything else.
    /// </summary>
    public class GermanGridLocalizer : GridLocalizer
    {
        /// <summary>
        /// Fixed display name of this localizer's language; no lookup or culture check is involved.
        /// </summary>
        public override string Language
        {
            get { return "Deutsch"; }
        }
        /// <summary>
        /// Maps one grid string id to its German text. The text comes from a literal or a TS
        /// member, or from the base class for ids without a case of their own.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // The empty start value never reaches the caller, because every branch, including
            // default, assigns before break.
            var localizedString = "";
            switch (id)
            {
                // The And/Or connectors of the filter builder come from TS rather than literals,
                // so changing their wording means editing TS, not this switch.
                case GridStringId.FilterBuilderAnd:
                    localizedString = TS.And;
                    break;
                case GridStringId.FilterBuilderOr:
                    localizedString = TS.Or;
                    break;
                case GridStringId.GridGroupPanelText:
                    localizedString = TS.DragColumnHeaderGroupBy;
                    break;
                // These two ids form a pair for the grouped-columns menu entry; when editing the
                // wording, check both together so the two toggle states stay consistent.
                case GridStringId.MenuColumnShowGroupedColumns:
                    localizedString = "Verstecke Gruppierung Box";
                    break;
                case GridStringId.MenuColumnHideGroupedColumns:
                    localizedString = "Zeige Gruppierung Box";
                    break;
                case GridStringId.MenuColumnHideColumn:
                    localizedString = "Spalte ausblenden";
                    break;
                case GridStringId.MenuColumnSortAscending:
                    localizedString = "Sortiere Aufsteigend";
                    break;
                case GridStringId.MenuColumnSortDescending:
                    localizedString = "Sortiere Absteigend";
                    break;
                case GridStringId.MenuColumnGroup:
                    localizedString = "Gruppiere nach dieser Spalte";
                    break;
                case GridStringId.MenuColumnUnGroup:
                    localizedString = "Gruppierung aufheben";
                    break;
                // The column chooser, best-fit and sort customization entries below are plain
                // German literals with no TS lookup.
                case GridStringId.MenuColumnColumnCustomization:
                    localizedString = "Spalten auswählen";
                    break;
                case GridStringId.MenuColumnBestFit:
                    localizedString = "Beste Breite";
                    break;
                case GridStringId.MenuColumnBestFitAllColumns:
                    localizedString = "Beste Breite (Alle Spalten)";
                    break;
                case GridStringId.MenuColumnSortMore:
                    localizedString = "Anpassung";
                    break;
                case GridStringId.MenuColumnGroupBox:
                    localizedString = "Kann gruppieren";
                    break;
                case GridStringId.MenuColumnClearFilter:
                    localizedString = "Filter aufheben";
                    break;
                // FilterBuilder_Cancel and ColumnFilterPopupClose both read TS.Cancel, so a single
                // TS change renames both buttons.
                case GridStringId.FilterBuilder_Cancel:
                    localizedString = TS.Cancel;
                    break;
                case GridStringId.MenuColumnFullExpand:
                    localizedString = TS.FullExpand;
                    break;
                case GridStringId.MenuColumnFullCollapse:
                    localizedString = TS.FullCollapse;
                    break;
                // MenuColumnClearGrouping and ColumnFilterPopupClearFilter both read
                // TS.ClearGrouping and therefore always show identical text.
                case GridStringId.MenuColumnClearGrouping:
                    localizedString = TS.ClearGrouping;
                    break;
                case GridStringId.FilterBuilderValuePlaceholder:
                    localizedString = TS.EnterAValue;
                    break;
                case GridStringId.MenuFilterSelectOperator:
                    localizedString = TS.SelectAnOperator;
                    break;
                case GridStringId.ColumnFilterPopupClose:
                    localizedString = TS.Cancel;
                    break;
                case GridStringId.ColumnFilterPopupFilterCustom:
                    localizedString = TS.Custom;
                    break;
                case GridStringId.ColumnFilterPopupFilterBlanks:
                    localizedString = TS.Blanks;
                    break;
                case GridStringId.ColumnFilterPopupFilterNonBlanks:
                    localizedString = TS.NonBlanks;
                    break;
                case GridStringId.ColumnFilterPopupClearFilter:
                    localizedString = TS.ClearGrouping;
                    break;
                // Builds a four-line label from TS parts joined with "\n", then appends one
                // character made from a numeric char code. With TS parts A, B, C and D the result
                // is "A\nB\nC\nD" followed by that character.
                case GridStringId.CustomFilterPopupLabel1:
                    localizedString = TS.Showrowswhere +"\n"+TS.is_ +"\n"+ TS.UsePercentRepSerChrs+"\n"+TS.Oneofthefollowing+(char)58;
                    break;
                // Ids without a case keep whatever text the base GridLocalizer returns for them.
                default:
                    localizedString = base.GetLocalizedString(id);
                    break;
            }
            return localizedString;
        }
    }
    /// <summary>
    /// French localizer: it covers far more ids than the German one, including the footer summary
    /// menu, find panel messages and navigator hints, and it falls back to the base class for the
    /// rest.
    /// </summary>
    public class FrenchGridLocalizer : GridLocalizer
    {
        /// <summary>
        /// Fixed display name of the French language; no culture check is involved.
        /// </summary>
        public override string Language
        {
            get
            {
                return "français";
            }
        }
        /// <summary>
        /// Maps one grid string id to its French text, using a literal, a TS member or the
        /// base-class result. Footer, find and navigator strings that contain placeholders are
        /// composite format strings, which the grid fills in later.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // The empty start value is always overwritten, since every case and the default branch
            // assign before break.
            var translationString = "";
            switch (id)
            {
                // Column header menu entries, written as French literals.
                case GridStringId.MenuColumnHideColumn:
                    translationString = "Retirer cette colonne";
                    break;
                case GridStringId.MenuColumnSortAscending:
                    translationString = "Tri ascendant";
                    break;
                case GridStringId.MenuColumnSortDescending:
                    translationString = "Tri descendant";
                    break;
                case GridStringId.MenuColumnGroup:
                    translationString = "Grouper par cette colonne";
                    break;
                case GridStringId.MenuColumnColumnCustomization:
                    translationString = "Sélection des colonnes";
                    break;
                case GridStringId.MenuColumnBestFit:
                    translationString = "Optimiser largeur";
                    break;
                case GridStringId.MenuColumnBestFitAllColumns:
                    translationString = "Optimiser largeur toutes colonnes";
                    break;
                case GridStringId.MenuColumnSortMore:
                    translationString = "Personnalisation";
                    break;
                // These entries share TS members with the German localizer, so editing TS changes
                // both languages at once.
                case GridStringId.FilterBuilder_Cancel:
                    translationString = TS.Cancel;
                    break;
                case GridStringId.MenuColumnFullExpand:
                    translationString = TS.FullExpand;
                    break;
                case GridStringId.MenuColumnFullCollapse:
                    translationString = TS.FullCollapse;
                    break;
                case GridStringId.MenuColumnClearGrouping:
                    translationString = TS.ClearGrouping;
                    break;
                // ColumnFilterPopupClose reuses TS.Cancel, the same text as FilterBuilder_Cancel
                // above.
                case GridStringId.ColumnFilterPopupClose:
                    translationString = TS.Cancel;
                    break;
                case GridStringId.ColumnFilterPopupFilterCustom:
                    translationString = TS.Custom;
                    break;
                case GridStringId.ColumnFilterPopupFilterBlanks:
                    translationString = TS.Blanks;
                    break;
                case GridStringId.ColumnFilterPopupFilterNonBlanks:
                    translationString = TS.NonBlanks;
                    break;
                case GridStringId.FilterBuilderValuePlaceholder:
                    translationString = TS.EnterAValue;
                    break;
                case GridStringId.MenuFilterSelectOperator:
                    translationString = TS.SelectAnOperator;
                    break;

                // The filter builder connectors come from TS, as in the German localizer.
                case GridStringId.FilterBuilderAnd:
                    translationString = TS.And;
                    break;
                case GridStringId.FilterBuilderOr:
                    translationString = TS.Or;
                    break;

                // Joins two TS parts with Environment.NewLine, which is "\r\n" on Windows, whereas
                // the German label uses "\n" and four parts.
                case GridStringId.CustomFilterPopupLabel1:
                    translationString = TS.Use_RepSingChr + Environment.NewLine + TS.UsePercentRepSerChrs;
                    break;
                // The clear-filter entry of the column filter popup is given the text of
                // TS.Showrowswhere.
                case GridStringId.ColumnFilterPopupClearFilter:
                    translationString = TS.Showrowswhere;
                    break;
                    
              
                // find panel
                case GridStringId.FindControlClearButton:
                    // The Clear and Find buttons of the find panel take their captions from TS.
                    translationString = TS.Clear;
                    break;
                case GridStringId.FindControlFindButton:
                    translationString = TS.Find;
                    break;

                // filter panel
                case GridStringId.FilterPanelCustomizeButton:
                    // The filter panel and group panel texts below are French literals with no TS
                    // lookup.
                    translationString = "Edition des filtres";
                    break;
                case GridStringId.GridGroupPanelText:
                    translationString = "Glisser le nom d’une colonne ici pour trier par le critère correspondant";
                    break;
                case GridStringId.GridNewRowText:
                    translationString = "Clic ici pour ajouter une nouvelle ligne";
                    break;
                case GridStringId.MenuColumnClearSorting:
                    translationString = "Effacer le tri";
                    break;
                case GridStringId.MenuColumnClearFilter:
                    translationString = "Supprimer le filtre";
                    break;
                case GridStringId.MenuColumnShowGroupedColumns:
                    translationString = "Masquer les groupes";
                    break;
                case GridStringId.MenuColumnHideGroupedColumns:
                    translationString = "Montrer les groupes de tri";
                    break;
                // Footer context-menu captions for the summary types; the matching format strings
                // follow.
                case GridStringId.MenuFooterSum:
                    translationString = "Somme des lignes sélectionnées";
                    break;
                case GridStringId.MenuFooterAverage:
                    translationString = "Moyenne des lignes sélectionnées";
                    break;
                case GridStringId.MenuFooterCount:
                    translationString = "Nombre des lignes sélectionnées";
                    break;
                case GridStringId.MenuFooterMax:
                    translationString = "Valeur maximale des lignes sélectionnées";
                    break;
                case GridStringId.MenuFooterMin:
                    translationString = "Valeur minimale des lignes sélectionnées";
                    break;
                // The footer formats use composite formatting. "{0:n}" prints a number with the
                // current culture's group and decimal separators and its default decimal digits,
                // so 1234.5 under en-US gives "Somme=1,234.50". Count uses plain "{0}", so 7 gives
                // "Nombre=7". Keep the "{0...}" tokens intact when rewording, or the summary value
                // will not appear.
                case GridStringId.MenuFooterSumFormat:
                    translationString = "Somme={0:n}";
                    break;
                case GridStringId.MenuFooterAverageFormat:
                    translationString = "Moyenne={0:n}";
                    break;
                case GridStringId.MenuFooterCountFormat:
                    translationString = "Nombre={0}";
                    break;
                case GridStringId.MenuFooterMaxFormat:
                    translationString = "Max={0:n}";
                    break;
                case GridStringId.MenuFooterMinFormat:
                    translationString = "Min={0:n}";
                    break;
                // Captions for the list of recently used filters in the filter panel.
                case GridStringId.FilterPanelMRU_ClearList:
                    translationString = "Effacer la liste des filtres précédents";
                    break;
                case GridStringId.FilterPanelMRU_Caption:
                    translationString = "Filtres précédents";
                    break;
                case GridStringId.FilterPanelMRU_NoneCaption:
                    translationString = "(aucune)";
                    break;
                // Column menu entries that open the custom filter dialog and the filter editor.
                case GridStringId.MenuColumnCustomFilter:
                    translationString = "Filtre personnalisé...";
                    break;
                case GridStringId.MenuColumnFilterEditor:
                    translationString = "Editeur de filtre...";
                    break;
                case GridStringId.MenuFilterShowAll:
                    translationString = "(Afficher tout)";
                    break;
                case GridStringId.MenuFilterNonBlanks:
                    translationString = "(tout Non Vides)";
                    break;
                case GridStringId.MenuFilterBlanks:
                    translationString = "(tout Vides)";
                    break;
                // Operator names offered when building a column filter.
                case GridStringId.MenuFilterSelectEqual:
                    translationString = "Egal à";
                    break;
                case GridStringId.MenuFilterSelectNotEqual:
                    translationString = "Inégal à";
                    break;
                case GridStringId.MenuFilterSelectLess:
                    translationString = "Inférieur à";
                    break;
                case GridStringId.MenuFilterSelectLessOrEqual:
                    translationString = "Inférieur ou égal à";
                    break;
                case GridStringId.MenuFilterSelectGreater:
                    translationString = "Supérieur à";
                    break;
                case GridStringId.MenuFilterSelectGreaterOrEqual:
                    translationString = "Supérieur ou égal à";
                    break;
                case GridStringId.MenuFilterSelectLike:
                    translationString = "Comme...";
                    break;
                case GridStringId.MenuFilterSelectNotLike:
                    translationString = "Non Comme...";
                    break;
                case GridStringId.MenuFilterSelectBetween:
                    translationString = "Compris entre...";
                    break;
                // Date grouping captions in the column filter popup.
                case GridStringId.ColumnFilterPopupDates:
                    translationString = "Dates";
                    break;
                case GridStringId.ColumnFilterPopupDatesAllDates:
                    translationString = "Toutes les dates";
                    break;
                case GridStringId.FindControlOptionsButton:
                    translationString = "Options de recherche";
                    break;
                // Three placeholders are filled by index, for example "abc", 4 and 2 give "'abc'
                // trouvé à la ligne 4 caractère 2". When rewording, move the tokens freely but
                // keep the indices {0}, {1} and {2}.
                case GridStringId.FindControlFindTextPositionFormat:
                    translationString = "'{0}' trouvé à la ligne {1} caractère {2}";
                    break;
                case GridStringId.FindControlClearTextPosition:
                    translationString = "Le texte '{0}' est inactif";
                    break;
                case GridStringId.FindNullPrompt:
                    translationString = "Saisir le texte à rechercher";
                    break;
                case GridStringId.FindNoMoreRowsFound:
                    translationString = "Il n’y a plus de lignes correspondant au critère à rechercher";
                    break;
                case GridStringId.FindControlTextEditNullValuePrompt:
                    translationString = "Saisir le texte à Rechercher";
                    break;
                case GridStringId.FindControlCloseButton:
                    translationString = "Fermer";
                    break;
                // {0} receives the rejected regular expression, so that token must stay in the
                // text.
                case GridStringId.FindControlRegularExpressionValidationError:
                    translationString = "L'expression régulière {0} n'est pas valide";
                    break;
                case GridStringId.FindControlFindRegularExpressionWarningResult:
                    translationString = "Rien trouvé";
                    break;
                case GridStringId.FindControlFindIgnoringCriteriaResult:
                    translationString = "Rien trouvé. Le critère a été ignoré";
                    break;
                case GridStringId.FindControlFindWrappedSearchComplete:
                    translationString = "Recherche terminée";
                    break;
                case GridStringId.FindPanelButton:
                    translationString = "Rechercher le critère";
                    break;
                // Option captions in the find panel menu for case, whole-word and regex matching.
                case GridStringId.FilterPanelIgnoreCaseMenu:
                    translationString = "Ignorer les différences Maj./Min.";
                    break;
                case GridStringId.FilterPanelMatchWholeWordMenu:
                    translationString = "Ignorer les différences mots entiers";
                    break;
                case GridStringId.FilterPanelRegExMenu:
                    translationString = "Expression régulière";
                    break;
                // Tooltip hints for the data navigator buttons, in order from first row to cancel
                // edit.
                case GridStringId.NavigatorFirstButtonHint:
                    translationString = "Première ligne";
                    break;
                case GridStringId.NavigatorPreviousButtonHint:
                    translationString = "Ligne précédente";
                    break;
                case GridStringId.NavigatorPreviousPageButtonHint:
                    translationString = "Page Précédente";
                    break;
                case GridStringId.NavigatorNextButtonHint:
                    translationString = "Ligne suivante";
                    break;
                case GridStringId.NavigatorNextPageButtonHint:
                    translationString = "Page suivante";
                    break;
                case GridStringId.NavigatorLastButtonHint:
                    translationString = "Dernière ligne";
                    break;
                case GridStringId.NavigatorAppendButtonHint:
                    translationString = "Rajouter une ligne";
                    break;
                case GridStringId.NavigatorRemoveButtonHint:
                    translationString = "Supprimer la ligne";
                    break;
                case GridStringId.NavigatorEditButtonHint:
                    translationString = "Modifier la ligne";
                    break;
                case GridStringId.NavigatorEndEditButtonHint:
                    translationString = "Enregistrer les modifications";
                    break;
                case GridStringId.NavigatorCancelEditButtonHint:
                    translationString = "Annuler les modifications";
                    break;
                // {0} is the current row and {1} the row count, so 3 and 10 give "Ligne 3 de 10".
                case GridStringId.NavigatorTextStringFormat:
                    translationString = "Ligne {0} de {1}";
                    break;
                case GridStringId.UnGroupHint:
                    translationString = "Cliquer pour dégrouper";
                    break;
                case GridStringId.FilterBuilderPreview:
                    translationString = "Aperçu:";
                    break;
                // Only the Apply button of the filter builder takes its caption from TS; the
                // preview label above is a literal.
                case GridStringId.FilterBuilderApply:
                    translationString = TS.Apply;
                    break;
                // Ids without a case keep the base GridLocalizer's text.
                default:
                    translationString = base.GetLocalizedString(id);
                    break;
            }
            return translationString;
        }
    }
}
