// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid.Localization, the texts the
// grid shows, replaceable through GridLocalizer.Active.
using System.Text.RegularExpressions;

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        ColumnFilterPopupClearFilter,
        ColumnFilterPopupClose,
        ColumnFilterPopupDates,
        ColumnFilterPopupDatesAllDates,
        ColumnFilterPopupFilterBlanks,
        ColumnFilterPopupFilterCustom,
        ColumnFilterPopupFilterNonBlanks,
        CustomFilterPopupLabel1,
        FilterBuilderAnd,
        FilterBuilderApply,
        FilterBuilderOr,
        FilterBuilderPreview,
        FilterBuilderValuePlaceholder,
        FilterBuilder_Cancel,
        FilterPanelCustomizeButton,
        FilterPanelIgnoreCaseMenu,
        FilterPanelMRU_Caption,
        FilterPanelMRU_ClearList,
        FilterPanelMRU_NoneCaption,
        FilterPanelMatchWholeWordMenu,
        FilterPanelRegExMenu,
        FindControlClearButton,
        FindControlClearTextPosition,
        FindControlCloseButton,
        FindControlFindButton,
        FindControlFindIgnoringCriteriaResult,
        FindControlFindRegularExpressionWarningResult,
        FindControlFindTextPositionFormat,
        FindControlFindWrappedSearchComplete,
        FindControlOptionsButton,
        FindControlRegularExpressionValidationError,
        FindControlTextEditNullValuePrompt,
        FindNoMoreRowsFound,
        FindNullPrompt,
        FindPanelButton,
        GridGroupPanelText,
        GridNewRowText,
        MenuColumnBestFit,
        MenuColumnBestFitAllColumns,
        MenuColumnClearFilter,
        MenuColumnClearGrouping,
        MenuColumnClearSorting,
        MenuColumnColumnCustomization,
        MenuColumnCustomFilter,
        MenuColumnFilterEditor,
        MenuColumnFullCollapse,
        MenuColumnFullExpand,
        MenuColumnGroup,
        MenuColumnGroupBox,
        MenuColumnHideColumn,
        MenuColumnHideGroupedColumns,
        MenuColumnShowGroupedColumns,
        MenuColumnSortAscending,
        MenuColumnSortDescending,
        MenuColumnSortMore,
        MenuColumnUnGroup,
        MenuFilterBlanks,
        MenuFilterNonBlanks,
        MenuFilterSelectBetween,
        MenuFilterSelectEqual,
        MenuFilterSelectGreater,
        MenuFilterSelectGreaterOrEqual,
        MenuFilterSelectLess,
        MenuFilterSelectLessOrEqual,
        MenuFilterSelectLike,
        MenuFilterSelectNotEqual,
        MenuFilterSelectNotLike,
        MenuFilterSelectOperator,
        MenuFilterShowAll,
        MenuFooterAverage,
        MenuFooterAverageFormat,
        MenuFooterCount,
        MenuFooterCountFormat,
        MenuFooterMax,
        MenuFooterMaxFormat,
        MenuFooterMin,
        MenuFooterMinFormat,
        MenuFooterSum,
        MenuFooterSumFormat,
        NavigatorAppendButtonHint,
        NavigatorCancelEditButtonHint,
        NavigatorEditButtonHint,
        NavigatorEndEditButtonHint,
        NavigatorFirstButtonHint,
        NavigatorLastButtonHint,
        NavigatorNextButtonHint,
        NavigatorNextPageButtonHint,
        NavigatorPreviousButtonHint,
        NavigatorPreviousPageButtonHint,
        NavigatorRemoveButtonHint,
        NavigatorTextStringFormat,
        UnGroupHint
    }

    public class GridLocalizer
    {
        static GridLocalizer active;

        public static GridLocalizer Active
        {
            get { return active ?? (active = CreateDefaultLocalizer()); }
            set { active = value; }
        }

        public static GridLocalizer CreateDefaultLocalizer()
        {
            return new GridLocalizer();
        }

        public virtual string Language
        {
            get { return "English"; }
        }

        // The English text: the menu texts the grid shows are spelled out, the others are the
        // words of the id's name.
        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.MenuColumnSortAscending:
                    return "Sort Ascending";
                case GridStringId.MenuColumnSortDescending:
                    return "Sort Descending";
                case GridStringId.MenuColumnClearSorting:
                    return "Clear Sorting";
                case GridStringId.MenuColumnHideColumn:
                    return "Hide This Column";
                case GridStringId.MenuColumnBestFit:
                    return "Best Fit";
                case GridStringId.MenuColumnBestFitAllColumns:
                    return "Best Fit (all columns)";
                case GridStringId.MenuFooterCountFormat:
                    return "Count={0}";
                case GridStringId.MenuFooterSumFormat:
                    return "SUM={0:0.##}";
            }
            // For ids without a case, the text is built from the id's name. Leading Menu, Column
            // and Grid words are stripped, underscores are removed, and a space goes before each
            // inner capital. So GridGroupPanelText gives "Group Panel Text", where DevExpress's
            // localizer has written English text for each id.
            string name = Regex.Replace(id.ToString(), "^(Menu|Column|Grid)+", "").Replace("_", "");
            return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}
