/*
 * Edits the unit price or quantity of one order line with a touch keypad, and passes the work of
 * its other controls to the parent through callbacks. Each time parameters arrive, OnParametersSet
 * copies the selected line's price and quantity into text fields. Focusing an input sets which
 * field NumPadMode targets. Key clicks edit that text, and Enter parses it, writes it into
 * SelectItem and calls OnChange with the quantity held before the edit. The quantity toolbar, the
 * remark box and any additional buttons pass SelectItem or the button text to their own callbacks,
 * and nothing renders while SelectItem is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DORVOLIO.Models.Dto;
using DORVOLIO;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Options;
using Microsoft.JSInterop;

namespace QuadaLin.Component
{
    public class PricePad : AlleRia.Shared.Component.AppComponentBase
    {
        [Parameter]
        public ResOrdersDto? SelectItem { get; set; }

        /// <summary>
        /// The last item seen by OnParametersSet. Comparing its UserCode with the new item's shows
        /// whether the parent switched to a different line.
        /// </summary>
        private ResOrdersDto? CacheSelectItem { get; set; }

        [Parameter]
        public Func<ResOrdersDto?, int, Task>? OnChange { get; set; }

        [Parameter]
        public Func<ResOrdersDto?, Task>? OnChangeRemark { get; set; }

        [Parameter]
        public Func<ResOrdersDto?, int, bool, bool, Task>? OnChangeQuantity { get; set; }

        [Parameter]
        public List<string>? AdditionalButtons { get; set; }

        [Parameter]
        public Func<string, Task>? OnAdditionalButtonClick { get; set; }

        [Parameter]
        public bool EnableQuantityToolbar { get; set; }

        /// <summary>
        /// The line's quantity as it was when parameters last arrived. OnChange receives it so the
        /// parent can compare it with the edited value.
        /// </summary>
        private int QuantityOrg { get; set; }

        private List<string> KeyBoards { get; set; } = new List<string>();

        [DisplayName("金额")]
        private string Pricevalue { get; set; } = "";

        [DisplayName("数量")]
        private string Qtyvalue { get; set; } = "";

        [DisplayName("折扣")]
        private string Discountvalue { get; set; } = "";

        /// <summary>
        /// Sets which text field the keypad edits: 0 reads price, 1 reads quantity, and any other
        /// value reads Discountvalue.
        /// </summary>
        private int NumPadMode = 0;

        /// <summary>
        /// While this is true, the next digit replaces the field instead of appending to it, so
        /// typing over a freshly shown value starts a new number.
        /// </summary>
        private bool isFirstInput = true;

        /// <summary>
        /// Taken from the current culture so the keypad's decimal key matches it, with "." used
        /// when the culture gives none.
        /// </summary>
        private string NumberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture?.NumberFormat?.NumberDecimalSeparator ?? ".";


        protected override void OnInitialized()
        {

        }

        protected override void OnAfterRender(bool firstRender)
        {
            // The keys are built after the first render, so StateHasChanged is needed to show
            // them.
            if (firstRender)
            {
                初始化价格触摸键盘();

                StateHasChanged();
            }
        }

        protected override void OnParametersSet()
        {
            if (SelectItem != null)
            {
                // The mode returns to price only when a different line is selected, so re-sending
                // the same line keeps the field the user was editing.
                if (CacheSelectItem == null || CacheSelectItem.UserCode != SelectItem.UserCode)
                {
                    NumPadMode = 0;
                }
                isFirstInput = true;
                // "n2" and "n0" format with the current culture, so a price of 12.5 shows as
                // "12.50" and a null quantity shows as "0".
                Pricevalue = SelectItem.UnitPrice.ToString("n2");
                Qtyvalue = SelectItem.Quantity.GetValueOrDefault().ToString("n0");
                // The int cast drops any fraction, so a quantity of 2.7 is kept as 2.
                QuantityOrg = (int)SelectItem.Quantity.GetValueOrDefault();

                CacheSelectItem = SelectItem;
            }
        }

        private void 初始化价格触摸键盘()
        {
            // Each string is one keypad row, and each of its characters becomes its own key: 7 8 9
            // ←, 4 5 6 C, 1 2 3 +, then the separator and 0, with Enter added after them.
            List<string> keys = new() { "789←", "456C", "123+", $"{NumberDecimalSeparator}0"};

            foreach (var key in keys)
            {
                KeyBoards.AddRange(key.ToList().ConvertAll(c => c.ToString()));
            }
            KeyBoards.Add("Enter");
        }

        private Task OnFocus(int mode)
        {
            // Resetting the flag here makes the first keypad digit after a focus replace the value
            // shown in the field.
            isFirstInput = true;

            NumPadMode = mode;
            return Task.CompletedTask;
        }

        private async Task OnKeyBoardsItemClick(string key)
        {
            // With no selected line there is nothing to edit or write back to.
            if (SelectItem == null)
            {
                return;
            }

            // The key acts on this local copy, which is stored back into a field after the
            // branches below.
            string targetValue = NumPadMode == 0 ? Pricevalue : NumPadMode == 1 ? Qtyvalue : Discountvalue;

            if (key == "C")
            {
                targetValue = string.Empty;
            }
            else if (key == "←")
            {
                // Backspace on an empty field leaves it empty.
                if (targetValue.Length > 0)
                {
                    targetValue = targetValue.Substring(0, targetValue.Length - 1);
                }
            }
            else if (key == "+" && StringExt.IsNumeric(targetValue))
            {
                // The text is parsed through FormatNum2 with two decimals and then raised by 0.1,
                // so 12.5 becomes 12.6.
                decimal current = Convert.ToDecimal(targetValue.FormatNum2(2));
                targetValue = (current + 0.1m).ToString();
            }
            else if (key == "Enter")
            {

            }
            else
            {

                // A digit or the separator is appended, but a lone "0", or the value shown before
                // the first keypress, is dropped first. With "12.50" shown, pressing 7 and then 5
                // gives "75".
                if (targetValue == "0" || isFirstInput)
                {
                    targetValue = string.Empty;
                }

                targetValue += key;
            }



            // Mode 1 stores the text into the quantity field, and the default branch stores it
            // into the price field.
            switch (NumPadMode)
            {
                default:
                    Pricevalue = targetValue;
                    break;
                case 1:
                    Qtyvalue = targetValue;
                    break;
            }

            // Enter commits only when the text is numeric. Otherwise the typed text stays in the
            // field and SelectItem is unchanged.
            if (key == "Enter" && StringExt.IsNumeric(targetValue))
            {
                decimal result = Convert.ToDecimal(targetValue.FormatNum2(2));

                switch (NumPadMode)
                {
                    default:
                        SelectItem.UnitPrice = result;
                        break;
                    case 1:
                        SelectItem.Quantity = result;
                        break;
                }


                // OnChange receives the updated line and the quantity from before the edit. With
                // no handler, a completed task is awaited instead.
                await (OnChange?.Invoke(SelectItem, QuantityOrg) ?? Task.CompletedTask);
            }

            // The flag is cleared after every key, Enter and C included, so later digits append
            // until the field is focused again or new parameters arrive.
            isFirstInput = false;
        }

        private Task OnAddButtonClick(string button)
        {
            // Forwards the clicked button's text. With no handler, a completed task is returned.
            return OnAdditionalButtonClick?.Invoke(button) ?? Task.CompletedTask;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing is drawn until a line is selected.
            if (SelectItem == null)
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mb-2");
            builder.AddAttribute(2, "style", "width:230px;overflow: hidden;");

            builder.OpenComponent<Stack>(3);
            builder.AddAttribute(4, "IsRow", true);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(stackBuilder =>
            {
                stackBuilder.OpenComponent<StackItem>(6);
                stackBuilder.AddAttribute(7, "ChildContent", (RenderFragment)(priceBuilder =>
                {
                    priceBuilder.OpenComponent<BootstrapInput<string>>(8);
                    priceBuilder.AddAttribute(9, "class", "m-1 text-center input-value");
                    // The input the keypad currently targets is shown in Success colour, and the
                    // other input in Secondary.
                    priceBuilder.AddAttribute(10, "Color", NumPadMode == 0 ? Color.Success : Color.Secondary);
                    priceBuilder.AddAttribute(11, "ShowLabel", true);
                    priceBuilder.AddAttribute(12, "FormatString", "n2");
                    // Focusing the price box points the keypad at price (mode 0) and turns the
                    // replace-on-first-digit rule back on.
                    priceBuilder.AddAttribute(13, "onfocus", EventCallback.Factory.Create<FocusEventArgs>(this, _ => OnFocus(0)));
                    priceBuilder.AddAttribute(14, "inputmode", InputMode());
                    priceBuilder.AddAttribute(15, "Value", Pricevalue);
                    // Typing directly in the box changes the same text the keypad edits, but only
                    // Enter on the keypad writes it into SelectItem.
                    priceBuilder.AddAttribute(16, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => Pricevalue = value));
                    priceBuilder.AddAttribute(17, "ValueExpression", (Expression<Func<string>>)(() => Pricevalue));
                    priceBuilder.CloseComponent();
                }));
                stackBuilder.CloseComponent();

                stackBuilder.OpenComponent<StackItem>(18);
                stackBuilder.AddAttribute(19, "ChildContent", (RenderFragment)(qtyBuilder =>
                {
                    qtyBuilder.OpenComponent<BootstrapInput<string>>(20);
                    qtyBuilder.AddAttribute(21, "class", "m-1 text-center input-value");
                    // Any non-zero mode highlights the quantity box.
                    qtyBuilder.AddAttribute(22, "Color", NumPadMode != 0 ? Color.Success : Color.Secondary);
                    qtyBuilder.AddAttribute(23, "ShowLabel", true);
                    qtyBuilder.AddAttribute(24, "FormatString", "n0");
                    qtyBuilder.AddAttribute(25, "onfocus", EventCallback.Factory.Create<FocusEventArgs>(this, _ => OnFocus(1)));
                    qtyBuilder.AddAttribute(26, "inputmode", InputMode());
                    qtyBuilder.AddAttribute(27, "Value", Qtyvalue);
                    qtyBuilder.AddAttribute(28, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => Qtyvalue = value));
                    qtyBuilder.AddAttribute(29, "ValueExpression", (Expression<Func<string>>)(() => Qtyvalue));
                    qtyBuilder.CloseComponent();
                }));
                stackBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            int keysInRow = 0;
            foreach (var key in KeyBoards)
            {
                builder.OpenComponent<Button>(30);
                // Only Enter is longer than two characters, so it alone gets the large button
                // class.
                builder.AddAttribute(31, "class", key.Length > 2 ? "m--15 btn-number-large" : "m--15 btn-number");
                builder.AddAttribute(32, "Text", key);
                builder.AddAttribute(33, "Color", Color.Success);
                // An EventCallback created for this component re-renders it after the click, so
                // the edited text shows at once.
                builder.AddAttribute(34, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) => OnKeyBoardsItemClick(key)));
                builder.CloseComponent();

                keysInRow++;
                // Four buttons per row matches the four-character row strings, so the last row
                // holds the separator, 0 and Enter.
                if (keysInRow == 4)
                {
                    builder.AddMarkupContent(35, "<br>");
                    keysInRow = 0;
                }
            }

            if (EnableQuantityToolbar)
            {
                builder.OpenComponent<GroupBox>(36);
                builder.AddAttribute(37, "Title", Localizer["控制"].Value);
                builder.AddAttribute(38, "class", "groupbox-app mt-3");
                builder.AddAttribute(39, "ChildContent", (RenderFragment)(groupBuilder =>
                {
                    groupBuilder.OpenComponent<Button>(40);
                    groupBuilder.AddAttribute(41, "Text", "-1");
                    groupBuilder.AddAttribute(42, "class", "m--15 btn-number");
                    groupBuilder.AddAttribute(43, "Color", Color.Success);
                    // The -1 and +1 buttons pass a quantity change with both flags false, and
                    // OnClickWithoutRender leaves re-rendering to the parent.
                    groupBuilder.AddAttribute(44, "OnClickWithoutRender", (Func<Task>)(() => OnChangeQuantity?.Invoke(SelectItem, -1, false, false) ?? Task.CompletedTask));
                    groupBuilder.CloseComponent();

                    groupBuilder.OpenComponent<Button>(45);
                    groupBuilder.AddAttribute(46, "Text", "+1");
                    groupBuilder.AddAttribute(47, "class", "m--15 btn-number");
                    groupBuilder.AddAttribute(48, "Color", Color.Success);
                    groupBuilder.AddAttribute(49, "OnClickWithoutRender", (Func<Task>)(() => OnChangeQuantity?.Invoke(SelectItem, 1, false, false) ?? Task.CompletedTask));
                    groupBuilder.CloseComponent();

                    groupBuilder.OpenComponent<PopConfirmButton>(50);
                    groupBuilder.AddAttribute(51, "class", "m--15 btn-number-midle");
                    groupBuilder.AddAttribute(52, "Content", Localizer["是否删除商品"].Value);
                    groupBuilder.AddAttribute(53, "Placement", Placement.Left);
                    groupBuilder.AddAttribute(54, "Text", Localizer["删除"].Value);
                    groupBuilder.AddAttribute(55, "Color", Color.Danger);
                    groupBuilder.AddAttribute(56, "ConfirmIcon", "fa-solid fa-triangle-exclamation text-danger");
                    // Delete runs only after the popup is confirmed, and passes 0 with the last
                    // flag set to true.
                    groupBuilder.AddAttribute(57, "OnConfirm", (Func<Task>)(() => OnChangeQuantity?.Invoke(SelectItem, 0, false, true) ?? Task.CompletedTask));
                    groupBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }

            builder.OpenComponent<BootstrapInputGroup>(58);
            builder.AddAttribute(59, "class", "mb-3");
            builder.AddAttribute(60, "style", "width:220px");
            builder.AddAttribute(61, "ChildContent", (RenderFragment)(remarkBuilder =>
            {
                remarkBuilder.OpenComponent<Textarea>(62);
                remarkBuilder.AddAttribute(63, "ShowLabel", true);
                remarkBuilder.AddAttribute(64, "Placeholder", Localizer["备注"]);
                remarkBuilder.AddAttribute(65, "Value", SelectItem.Remark);
                // The remark is bound straight onto SelectItem, so typing changes the line before
                // the confirm button is pressed; the button only calls OnChangeRemark.
                remarkBuilder.AddAttribute(66, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => SelectItem.Remark = value));
                remarkBuilder.AddAttribute(67, "ValueExpression", (Expression<Func<string>>)(() => SelectItem.Remark));
                remarkBuilder.CloseComponent();

                remarkBuilder.OpenComponent<Button>(68);
                remarkBuilder.AddAttribute(69, "Text", Localizer["确定"].Value);
                remarkBuilder.AddAttribute(70, "Color", Color.Success);
                remarkBuilder.AddAttribute(71, "OnClickWithoutRender", (Func<Task>)(() => OnChangeRemark?.Invoke(SelectItem) ?? Task.CompletedTask));
                remarkBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            if (AdditionalButtons != null && AdditionalButtons.Count > 0)
            {
                // The width shrinks as buttons are added and uses integer division: 1 button gives
                // 215px, 2 give 110px, 3 give 71px and 4 give 50px.
                string buttonStyle = $"width:{200 / AdditionalButtons.Count + 5 * (4 - AdditionalButtons.Count)}px;height:50px;";
                foreach (var button in AdditionalButtons)
                {
                    builder.OpenComponent<Button>(72);
                    builder.AddAttribute(73, "class", "m--15");
                    builder.AddAttribute(74, "style", buttonStyle);
                    builder.AddAttribute(75, "Text", button);
                    builder.AddAttribute(76, "Color", Color.Success);
                    // Each lambda captures its own button's text, which OnAddButtonClick then
                    // forwards.
                    builder.AddAttribute(77, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) => OnAddButtonClick(button)));
                    builder.CloseComponent();
                }
            }

            builder.CloseElement();
        }
    }
}
