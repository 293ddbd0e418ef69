// Stand-in placeholders for DevExpress namespaces the program only imports (Utils.Menu,
// XtraEditors.DXErrorProvider, XtraEditors.ViewInfo, XtraGrid.Views.Base.ViewInfo):
// a separate assembly needs one public type in each for the using directives to compile.
namespace DevExpress.Utils.Menu { public class DXMenuItem { } }
namespace DevExpress.XtraEditors.DXErrorProvider { public class DXErrorProvider { } }
namespace DevExpress.XtraEditors.ViewInfo { public class BaseEditViewInfo { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { public class BaseViewInfo { } }
