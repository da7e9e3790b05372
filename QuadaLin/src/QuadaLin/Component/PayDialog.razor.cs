/*
 * Runs a payment dialog in which a numeric keypad edits one payment amount at a time on a shared
 * CustomerPayChange. On first render the keypad keys are built once, the focused pay mode's amount
 * is loaded into the entry buffer, and NeedPay and Change are computed. Each key press edits the
 * buffer, parses it, writes the result into the field for the current PayMode and recomputes the
 * totals. Enter closes the dialog only when nothing remains to pay: OnClose raises OnResult and
 * then ValueChanged, and the cascaded OnCloseAsync closes the dialog.
 */
using static DORVOLIO.EnumsRes;

using DORVOLIO.Models;

using BootstrapBlazor.Components;

using AlleRia.Shared.Component;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

using System.ComponentModel;
using System.Globalization;

namespace QuadaLin.Component;

public partial class PayDialog : AppComponentBase, IResultDialog
{
    /// <summary>
    /// 获得/设置 关闭弹窗通知事件回调
    /// </summary>
    [Parameter]
    public EventCallback<BootstrapBlazor.Components.DialogResult> OnResult { get; set; }

   

    /// <summary>
    /// 获得/设置 小键盘输入值
    /// </summary>
    [DisplayName("金额")]
    private string NumPadvalue { get; set; } = "";

    /// <summary>
    /// 获得/设置 付款信息
    /// </summary>
    [Parameter]
    public CustomerPayChange Value { get; set; } = new CustomerPayChange();

    /// <summary>
    /// 获得/设置 付款信息改变时回调方法
    /// </summary>
    [Parameter]
    public EventCallback<CustomerPayChange> ValueChanged { get; set; }

    /// <summary>
    /// Supplied by the enclosing dialog container and awaited after Enter, so it must be provided
    /// wherever this component is hosted.
    /// </summary>
    [CascadingParameter]
    private Func<Task> OnCloseAsync { get; set; } = null!;

    /// <summary>
    /// Filled only on first render: nine digits, C, 0 and the decimal separator in fixed keypad
    /// order, followed by backspace and Enter.
    /// </summary>
    private List<string> KeyBoards { get; set; } = new List<string>();

    /// <summary>
    /// 按钮事件
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    public async Task OnClose(BootstrapBlazor.Components.DialogResult result)
    {
        // Only a Yes result notifies anyone. OnResult fires before ValueChanged, which receives
        // the same Value instance that the keypad changed.
        if (result == DialogResult.Yes)
        {
            if (OnResult.HasDelegate)
            {
                await OnResult.InvokeAsync(result);
            }

            if (ValueChanged.HasDelegate)
            {
                await ValueChanged.InvokeAsync(Value);
            }
        }
    }

    /// <summary>
    /// Read once per instance from the current culture, so the decimal key matches the separator
    /// used by "n2" formatting. It falls back to "." when none is found.
    /// </summary>
    private string NumberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture?.NumberFormat?.NumberDecimalSeparator ?? ".";
    /// <summary>
    /// OnAfterRender 方法
    /// </summary>
    /// <param name="firstRender"></param>
    protected override async void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            //键盘
            string keys = "789" + "456" + "123" + "C" + "0" + NumberDecimalSeparator; // 固定位置
            // Each character becomes its own key, so a separator longer than one character would
            // produce one key per character.
            for (int i = 0; i < keys.Length; i++)
            {
                KeyBoards.Add(keys.Substring(i, 1));
            }
            KeyBoards.Add("←");
            KeyBoards.Add("Enter");
            // Loads the preset mode's amount into the buffer before the totals are computed.
            await OnFocus(Value.PayMode);
            var total = Value.Cash + Value.VISA + Value.PayOthers + Value.Vouchers;
            // NeedPay is clamped at zero while Change keeps its sign. With SubTotal 100, payments
            // of 120 give NeedPay 0 and Change 20; payments of 80 give NeedPay 20 and Change -20.
            Value.NeedPay = Value.SubTotal - total > 0 ? Value.SubTotal - total : 0;
            Value.Change = total - Value.SubTotal;
            // State changed after rendering, so a re-render has to be requested explicitly.
            StateHasChanged();
        }
    }

    /// <summary>
    /// 用聚焦的输入框获得输入数字
    /// </summary>
    /// <param name="payMode"></param>
    /// <returns></returns>
    private Task OnFocus(PayMode payMode)
    {
        // Recording the mode makes later key presses write into the matching field. Unknown modes
        // fall back to Cash.
        Value.PayMode = payMode;
        switch (Value.PayMode)
        {
            case PayMode.Cash:
                // "n2" gives two decimals with group separators; for example, 1234.5 becomes
                // "1,234.50" under an en-US culture.
                NumPadvalue = Value.Cash.ToString("n2");
                break;
            case PayMode.Visa:
                NumPadvalue = Value.VISA.ToString("n2");
                break;
            case PayMode.OtherPay:
                NumPadvalue = Value.PayOthers.ToString("n2");
                break;
            case PayMode.Vouchers:
                NumPadvalue = Value.Vouchers.ToString("n2");
                break;
            default:
                NumPadvalue = Value.Cash.ToString("n2");
                break;
        }
        return Task.CompletedTask;
    }
    /// <summary>
    /// 小键盘事件
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private async Task OnKeyBoardsItemClick(string key)
    {
        if (key == "Enter")
        {
            // When NeedPay is not zero, Enter falls through and reparses the unchanged buffer.
            if (Value.NeedPay == 0)
            {
                await OnClose(DialogResult.Yes);
                await OnCloseAsync(); //关闭对话框
                NumPadvalue = string.Empty;
                return;
            }
        }
        else if (key == "C")
        {
            NumPadvalue = string.Empty;
        }
        else if (key == "←")
        {
            if (NumPadvalue.Length > 0)
            {
                NumPadvalue = NumPadvalue.Substring(0, NumPadvalue.Length - 1);
            }
        }
        else
        {
            // A buffer showing zero is cleared before appending, so pressing 5 on "0.00" gives "5"
            // rather than "0.005".
            if (NumPadvalue == "0" || NumPadvalue == 0m.ToString("n2"))
            {
                NumPadvalue = string.Empty;
            }
            NumPadvalue += key;
        }
        decimal amount = 0;
        // A buffer that is neither numeric nor empty returns early and leaves Value untouched.
        if (NumPadvalue.IsNumeric())
        {
            amount = Convert.ToDecimal(NumPadvalue.FormatNum2(2));
        }
        else if (NumPadvalue.Length == 0)
        {
            amount = 0;
        }
        else
        {
            return;
        }

        // Uses the same mode-to-field mapping as OnFocus, so the parsed amount replaces the
        // focused payment.
        switch (Value.PayMode)
        {
            case PayMode.Cash:
                Value.Cash = amount;
                break;
            case PayMode.Visa:
                Value.VISA = amount;
                break;
            case PayMode.OtherPay:
                Value.PayOthers = amount;
                break;
            case PayMode.Vouchers:
                Value.Vouchers = amount;
                break;
            default:
                Value.Cash = amount;
                break;
        }
        // Recomputed exactly as on first render.
        var total = Value.Cash + Value.VISA + Value.PayOthers + Value.Vouchers;
        Value.NeedPay =  Value.SubTotal-total > 0 ?  Value.SubTotal-total  : 0;
        Value.Change = total - Value.SubTotal;
    }
}
