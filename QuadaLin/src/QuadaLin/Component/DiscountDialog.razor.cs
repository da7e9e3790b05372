/*
 * A keypad dialog for entering a number. It builds its key list once, after the first render. Each
 * key click edits the NumPadvalue string, and the input box above the keys is bound two-way to
 * that same string. On Enter with a numeric value, it passes the string to OnResult and then
 * closes through the cascaded OnCloseAsync.
 */
using System.Linq.Expressions;
using DORVOLIO;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace QuadaLin.Component;

public class DiscountDialog : AppComponentBase, IResultDialog
{
    /// <summary>
    /// Setup runs only on the first render, so these defaults are filled in after the parameters
    /// arrive. A Step left at 0 becomes 0.1 when UseDecimal is set and 1 otherwise, and a null
    /// StringFormat becomes N2 or N0.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            if (NumPadvalue == "0") NumPadvalue = string.Empty;
            if (Step == 0) Step = UseDecimal ? 0.1M : 1;
            if (StringFormat == null) StringFormat = UseDecimal ? "N2" : "N0";
            // Each character becomes one key. The decimal layout has C and a separator key but no
            // minus key. The integer layout has both plus and minus, so with four keys per row it
            // reads 789←, 456+, 123-, C0Enter.
            foreach (var s in (UseDecimal ? "789←456C123+" + NumberDecimalSeparator + "0" : "789←456+123-C0"))
                KeyBoards.Add(s.ToString());
            KeyBoards.Add("Enter");
            // The keys are added only after the first render, so this extra render is what makes
            // the buttons appear.
            StateHasChanged();
        }
    }


    [Parameter] public bool UseDecimal { get; set; }

    [Parameter] public decimal Step { get; set; }

    [Parameter] public string StringFormat { get; set; }

    [Parameter] public EventCallback<string> OnResult { get; set; }

    [CascadingParameter] private Func<Task> OnCloseAsync { get; set; } = null!;

    [Parameter] public string NumPadvalue { get; set; } = "";
    private List<string> KeyBoards { get; set; } = [];
    string NumberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture?.NumberFormat?.NumberDecimalSeparator ?? ".";


    /// <summary>
    /// Required by the dialog result interface, but it does nothing; the value is delivered through
    /// OnResult instead.
    /// </summary>
    public Task OnClose(DialogResult result)
    {
        return Task.CompletedTask;
    }
    async Task OnKeyBoardsItemClick(string key)
    {
        if (key == "C")
        {
            NumPadvalue = string.Empty;
        }
        else if (key == "←")
        {
            if (NumPadvalue.Length > 0)
                NumPadvalue = NumPadvalue[..^1];
        }
        else if (key == "+" && NumPadvalue.IsNumeric())
        {
            var current = Convert.ToDecimal(NumPadvalue.FormatNum2(2));
            // For example, with Step 1 and format N0, a value of 12 becomes 13. Plus and minus do
            // nothing while the value is not numeric.
            NumPadvalue = (current + Step).ToString(StringFormat);
        }
        else if (key == "-" && NumPadvalue.IsNumeric())
        {
            var current = Convert.ToDecimal(NumPadvalue.FormatNum2(2));
            NumPadvalue = (current - Step).ToString(StringFormat);
        }
        else if (key != "Enter" && key != "+" && key != "-")
        {
            // A lone zero is replaced rather than prefixed, so pressing 5 on 0 gives 5, not 05.
            if (NumPadvalue == "0") NumPadvalue = string.Empty;
            NumPadvalue += key;
        }
        // The value is cleared after Enter even when no OnResult handler is attached. With a
        // handler, the result is sent before the dialog closes.
        if (key == "Enter" && NumPadvalue.IsNumeric())
        {
            if (OnResult.HasDelegate)
            {
                await OnResult.InvokeAsync(NumPadvalue);
                await OnCloseAsync();
            }
            NumPadvalue = string.Empty;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "pay-pad");
        builder.OpenComponent<Stack>(2);
        builder.AddComponentParameter(3, "Justify", StackJustifyContent.End);
        builder.AddComponentParameter(4, "AlignItems", StackAlignItems.End);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(stackBuilder =>
        {
            stackBuilder.OpenComponent<StackItem>(6);
            stackBuilder.AddComponentParameter(7, "AlignSelf", StackAlignItems.End);
            stackBuilder.AddComponentParameter(8, "ChildContent", (RenderFragment)(itemBuilder =>
            {
                itemBuilder.OpenComponent<BootstrapInput<string>>(9);
                itemBuilder.AddComponentParameter(10, "class", "m--15 text-center");
                itemBuilder.AddComponentParameter(11, "style", "width: 150px; height: 26px; ");
                itemBuilder.AddComponentParameter(12, "FormatString", "n2");
                itemBuilder.AddComponentParameter(13, "Value", NumPadvalue);
                itemBuilder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, value => NumPadvalue = value));
                itemBuilder.AddComponentParameter(15, "ValueExpression", (Expression<Func<string>>)(() => NumPadvalue));
                itemBuilder.CloseComponent();
            }));
            stackBuilder.CloseComponent();
            stackBuilder.OpenComponent<StackItem>(17);
            stackBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        var count = 0;
        foreach (var item in KeyBoards)
        {
            // Keys longer than two characters get a double-width button; in these layouts that is
            // only Enter.
            var style = "width:" + (item.Length > 2 ? "105" : "50") + "px;height:50px;";
            builder.OpenComponent<Button>(18);
            builder.AddComponentParameter(19, "class", "m--15");
            builder.AddComponentParameter(20, "style", style);
            builder.AddComponentParameter(21, "Text", item);
            builder.AddComponentParameter(22, "Color", Color.Success);
            builder.AddComponentParameter(23, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnKeyBoardsItemClick(item)));
            builder.CloseComponent();
            count++;
            // A line break after every fourth button lays the keys out in rows of four.
            if (count == 4)
            {
                builder.AddMarkupContent(24, "<br>");
                count = 0;
            }
        }
        builder.CloseElement();
    }
}
