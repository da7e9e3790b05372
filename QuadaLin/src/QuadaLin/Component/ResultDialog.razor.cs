/*
 * Renders a dialog body that shows Prompt as a heading followed by " ?". It implements the
 * dialog-result interface so a dialog host can call OnClose with the chosen result, and OnClose
 * returns an already completed task.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using DORVOLIO;
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Entity;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Options;
using Microsoft.JSInterop;

namespace QuadaLin.Component
{
    public class ResultDialog : AlleRia.Shared.Component.AppComponentBase,BootstrapBlazor.Components.IResultDialog
    {
        [Parameter]
        public string Prompt { get; set; } = "";

        [Parameter]
        public EventCallback<string> OnResult { get; set; }


        /// <summary>
        /// Received as a cascading value from the enclosing component. NotNull and default!
        /// suppress the compiler's null warnings for it.
        /// </summary>
        [CascadingParameter]
        [NotNull]
        private Func<Task> OnCloseAsync { get; set; } = default!;
     
        public Task OnClose(DialogResult result)
        {
            return Task.CompletedTask;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The prompt and the " ?" are added as two separate pieces of content inside the same
            // h4 element.
            builder.OpenElement(0, "h4");
            builder.AddContent(1, Prompt);
            builder.AddContent(2, " ?");
            builder.CloseElement();
        }
    }
}
