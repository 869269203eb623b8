using System;

namespace LorsaVo.MkvTitleEdit {
    partial class EditMkvAttributesForm {
        [STAThread]
        static void Main() {
            Run();
        }
    }
}
