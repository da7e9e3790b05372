/*
 * Shows a radio list for a ResCategories model and maps the choice onto three separate boolean
 * flags. On initialization the flags are read into a single CookPrinter selection. When the user
 * picks an option, OnValueChanged clears all three flags and sets at most one of them again. The
 * local SelectedCookPrinter drives what the radio list displays, while the model flags are what
 * the parent sees.
 */
using DORVOLIO.Models.Restaurant;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace AlleRia.Shared.Component
{
    public class CookPrinterEditTemplate : ComponentBase
    {
        [Parameter]
        [NotNull]
        public ResCategories? Model { get; set; }

        /// <summary>
        /// Mirrors the model flags as one enum value. OnInitialized sets it, and the radio list's
        /// ValueChanged binding updates it.
        /// </summary>
        [NotNull]
        private CookPrinter SelectedCookPrinter { get; set; }

        protected override void BuildRenderTree( RenderTreeBuilder builder )
        {
            builder.OpenElement( 0, "div" );
            builder.AddAttribute( 1, "class", "col-12 col-sm-6 col-md-12" );
            builder.OpenComponent<RadioList<CookPrinter>>( 2 );
            builder.AddComponentParameter( 3, "OnSelectedChanged", new Func<IEnumerable<SelectedItem>, CookPrinter, Task>( OnValueChanged ) );
            builder.AddComponentParameter( 4, "Value", SelectedCookPrinter );
            builder.AddComponentParameter( 5, "ValueChanged", EventCallback.Factory.Create<CookPrinter>( this, value => SelectedCookPrinter = value ) );
            builder.AddComponentParameter( 6, "ValueExpression", (Expression<Func<CookPrinter>>)( () => SelectedCookPrinter ) );
            builder.CloseComponent();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // The flags are checked in a fixed order and the first true one wins. If
            // PrintCookTicket and PrintCookTicketII are both true, the selection becomes
            // CookPrinter.厨单. A null flag counts as false, and with none set the selection is
            // CookPrinter.无. This runs once at initialization, not on later parameter sets.
            if( Model.PrintCookTicket.GetValueOrDefault() )
                SelectedCookPrinter = CookPrinter.厨单;
            else if( Model.PrintCookTicket2.GetValueOrDefault() )
                SelectedCookPrinter = CookPrinter.厨单I;
            else if( Model.PrintCookTicketII.GetValueOrDefault() )
                SelectedCookPrinter = CookPrinter.厨单II;
            else
                SelectedCookPrinter = CookPrinter.无;
        }

        private Task OnValueChanged( IEnumerable<SelectedItem> values, CookPrinter cookPrinter )
        {
            // Clearing all three flags first keeps them mutually exclusive after any change.
            // Choosing CookPrinter.无 matches no case below and leaves them all false.
            Model.PrintCookTicket = false ;
            Model.PrintCookTicket2 = false;
            Model.PrintCookTicketII = false;
            switch( cookPrinter )
            {
                case CookPrinter.厨单:
                    Model.PrintCookTicket = true;
                    break;
                case CookPrinter.厨单I:
                    Model.PrintCookTicket2 = true;
                    break;
                case CookPrinter.厨单II:
                    Model.PrintCookTicketII = true;
                    break;
            }
            return Task.CompletedTask;
        }
    }
}
