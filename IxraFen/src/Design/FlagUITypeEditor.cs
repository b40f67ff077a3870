/*
 * A drop-down property-grid editor for flag enums. It shows a FlagCheckBoxEditor for the current
 * value and turns the ticked members back into a value through ConvertEditValue.
 */
namespace IxraFen.Design
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;

    using System.ComponentModel;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class FlagUITypeEditor : System.Drawing.Design.UITypeEditor
    {
        public virtual object ConvertEditValue(List<Enum> pCheckedValue)
        {
            // The base version returns null, so EditValue sets the property to null unless a
            // subclass turns the list into an enum value.
            return null;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService _EditorService = null;

            if (provider != null)
            {
                _EditorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            }

            if (_EditorService != null)
            {
                FlagCheckBoxEditor _Lister = new FlagCheckBoxEditor(_EditorService);
                _Lister.Init((Enum)value);
                // DropDownControl blocks until the drop-down closes, so the ticked items are read
                // only after that.
                _EditorService.DropDownControl(_Lister);
                value = ConvertEditValue(_Lister.GetValue());
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override bool IsDropDownResizable
        {
            get
            {
                return false;
            }
        }
    }
}
