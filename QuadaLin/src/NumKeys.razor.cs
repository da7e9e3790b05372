/*
 * Shows an on-screen keypad in which each character of one string becomes a round button. The key
 * list is empty during the first render and is filled right after it. The buttons therefore appear
 * on the second render, which StateHasChanged requests.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using DORVOLIO;
using BootstrapBlazor.Components;
using FreeSql;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace AlleRia;
public class NumKeys : ComponentBase
{
    private List<string> KeyBoards { get; set; } = new List<string>();

    protected override void OnInitialized()
    {

    }

    protected override void OnAfterRender(bool firstRender)
    {
        // Filling the list only on the first render keeps later renders from adding the keys a
        // second time.
        if (firstRender)
        {
            //小键盘处理

            string 输入 = "ABC-789*456+123-0.";
            // The 18-character string gives 18 single-character keys, in the order written.
            for (int i = 0; i < 输入.Length; i++)
            {
                KeyBoards.Add(输入.Substring(i, 1));
            }
            StateHasChanged();
        }
    }

    private Task OnKeyBoardsItemClick()
    {

        return Task.CompletedTask;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        int keysInRow = 0;
        // A line break follows every fourth button, so the 18 keys lay out as "ABC-", "789*",
        // "456+", "123-" and "0.".
        foreach (var key in KeyBoards)
        {
            builder.OpenComponent<Button>(0);
            builder.AddAttribute(1, "ButtonStyle", ButtonStyle.Round);
            builder.AddAttribute(2, "Text", key);
            builder.AddAttribute(3, "Color", Color.Success);
            // OnClickWithoutRender means a click does not make this component re-render.
            builder.AddAttribute(4, "OnClickWithoutRender", (Func<Task>)OnKeyBoardsItemClick);
            builder.CloseComponent();

            keysInRow++;
            if (keysInRow == 4)
            {
                builder.AddMarkupContent(5, "<br>");
                keysInRow = 0;
            }
        }
    }
}
