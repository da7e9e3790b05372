/*
 * Renders staff pages with bUnit on a fresh database: local login, the menu browser and the main
 * layout's settings panel. Each test drives the components as a user would, through inputs, forms
 * and component callbacks. It then checks the markup, the injected PhpOption state or the
 * localStorage calls recorded by JSInterop.
 */
using AlleRia.Shared.Pages;
using AlleRia.Shared.Shared;
using BootstrapBlazor.Components;
using Bunit;
using DORVOLIO.Models.Dto;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using QuadaLin.Component;
using Xunit;

namespace DORVOLIO.Tests.Web;

/// <summary>Staff login, the menu browser and the layout settings.</summary>
[Collection("db")]
public class AppPageTests : PageTestContext
{
    [Fact]
    public void Staff_log_in_with_their_password_and_a_wrong_one_is_told()
    {
        // The stored password is the AES form of 1234, and ConfigK true is what makes the
        // signed-in user an admin below.
        Service.AddUser(new() { Username = "ana", UserPW = DORVOLIO.Model.EncryptTools.CryptAES.EncryptByAES("1234"), ConfigK = true });
        var cut = this.RenderPage<LocalLogin>();
        void Submit(string pw)
        {
            // Waits for the form's three inputs before typing the name and password and ticking
            // the remember checkbox.
            cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll("input").Count));
            cut.FindAll("input")[0].Change("ana");
            cut.FindAll("input")[1].Change(pw);
            var remember = cut.FindComponent<Checkbox<bool>>();
            remember.InvokeAsync(() => remember.Instance.ValueChanged.InvokeAsync(true));
            cut.Find("form").Submit();
        }
        Submit("0000");
        // A wrong password shows the error text in the root markup and leaves IsAdmin false.
        Root.WaitForAssertion(() => Assert.Contains("账号或密码错误", Root.Markup));
        Assert.False(Services.GetRequiredService<PhpOption>().IsAdmin);
        Submit("1234");
        var php = Services.GetRequiredService<PhpOption>();
        Root.WaitForAssertion(() => Assert.True(php.IsAdmin));
        Assert.Equal("ana", php.UserName);
        // The local token decrypts to the user name followed by a comma, and because remember was
        // ticked it is written to localStorage.
        Assert.StartsWith("ana,", DORVOLIO.Model.EncryptTools.CryptAES.DecryptByAES(php.LocalToken));
        Assert.Contains(JSInterop.Invocations["localStorage.setItem"], i => (string)i.Arguments[0]! == "OptionRes.LocalToken");
    }

    [Fact]
    public void The_menu_shows_categories_and_dishes_with_prices()
    {
        var cut = this.RenderPage<Menus>();
        cut.WaitForAssertion(() => Assert.Contains("Paella", cut.Markup), TimeSpan.FromSeconds(5));
        Assert.Contains("12.00", cut.Markup);
        // The category strip lists an all entry first, then the categories in the order they were
        // added.
        Assert.Equal(["全部", "Platos", "Bebidas"], cut.FindComponent<Segmented<DORVOLIO.Models.Restaurant.ResCategories>>().Instance.Items.Select(a => a.Text));
        var list = cut.FindComponent<ListViewSearch<ResOrdersMenu, DORVOLIO.Models.Restaurant.ResCategories>>();
        list.Find("input").Change("agu");
        var search = list.FindComponent<BootstrapInput<string>>();
        // Changing the input only sets its text; OnEnterAsync runs the search, and the lowercase
        // agu still finds Agua.
        search.InvokeAsync(() => search.Instance.OnEnterAsync!("agu"));
        cut.WaitForAssertion(() => Assert.DoesNotContain("Paella", cut.Markup));
        Assert.Contains("Agua", cut.Markup);
    }

    [Fact]
    public void Layout_settings_are_read_from_and_saved_to_browser_storage()
    {
        // Storage already holds a fixed footer, so the save below must keep it and also write the
        // switched header and the default UseTabSet.
        JSInterop.Setup<string?>("localStorage.getItem", "OptionRes.IsFixedFooter").SetResult("true");
        var cut = Render<MainLayout>(p => p.Add(a => a.Body, (RenderFragment)(b => b.AddContent(0, "page"))));
        cut.WaitForAssertion(() => Assert.Contains("固定页头", cut.Markup));
        var fixedHeader = cut.FindComponents<Switch>()[0];
        fixedHeader.InvokeAsync(() => fixedHeader.Instance.ValueChanged.InvokeAsync(true));
        cut.FindAll("div.btn").First(b => b.TextContent.Contains("保存设置")).Click();
        var saved = JSInterop.Invocations["localStorage.setItem"].ToDictionary(i => (string)i.Arguments[0]!, i => (string)i.Arguments[1]!);
        Assert.Equal("true", saved["OptionRes.IsFixedHeader"]);
        Assert.Equal("true", saved["OptionRes.IsFixedFooter"]);
        Assert.Equal("false", saved["OptionRes.UseTabSet"]);
    }
}
