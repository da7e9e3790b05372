/*
 * Shared base for Blazor pages that adds injected services, window sizing, button-command
 * dispatch, confirmation dialogs, receipt printing, avatar files on disk and local login with a
 * timed token re-check. CheckLocalToken reads an AES-encrypted token from browser storage and
 * restores the user into PhpOption. In silent mode it starts a background loop, guarded by the
 * shared PhpOption.LocalTokenCtsStart flag, that calls it again every 20 minutes. That loop runs
 * until CtsToken is cancelled, and Dispose cancels CtsToken and CtsReload, so disposal by the
 * renderer is what stops them. The avatar methods all build paths from avatarPath and the item's
 * UserCode, so upload, lookup and delete agree on where an image lives.
 */
using static DORVOLIO.EnumsRes;
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Service;
using BootstrapBlazor.Components;
using BootstrapBlazor.WebAPI.Services;
using AlleRia.Shared.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using static AlleRia.Shared.RoleExtensions;

namespace AlleRia.Shared.Component
{
    public class AppComponentBase : AdminBase, IDisposable
    {
        [Inject]
        [NotNull]
        public IStringLocalizer<AppComponentBase>? Localizer { get; set; }
        [Inject, NotNull]
        protected DORVOLIO.Models.Restaurant.GlobalValues G { get; set; }
        [Inject, NotNull]
        protected DORVOLIO.Models.Restaurant.GlobalSettings S { get; set; }
        [Inject, NotNull]
        protected ICookie Cookie { get; set; }
        [Inject, NotNull]
        protected IJSRuntime JS { get; set; }
        [Inject, NotNull]
        protected MessageService MessageService { get; set; }
        [Inject, NotNull]
        private DialogService DialogService { get; set; }
        [Inject, NotNull]
        private SwalService SwalService { get; set; }
        [Parameter]
        public EventCallback Changed { get; set; }


        /// <summary>
        /// Created eagerly so Dispose can cancel and dispose it without a null check.
        /// </summary>
        protected CancellationTokenSource CtsToken { get; set; } = new CancellationTokenSource();
        /// <summary>
        /// Null until a derived page assigns it; Dispose cancels, disposes and clears it.
        /// </summary>
        protected CancellationTokenSource CtsReload { get; set; }
        protected int Height { get; set; } = 0;
        protected int Width { get; set; } = 0;
        protected string HeightPX { get => $"{Height}px"; }
        /// <summary>
        /// Window height minus 75 pixels: a Height of 800 gives "725px", and a Height still at 0
        /// before measurement gives "-75px".
        /// </summary>
        protected string ContentHeight { get => $"{Height - 75}px"; }
        protected string WidthPX { get => $"{Width}px"; }
        /// <summary>
        /// Set true in a derived page before the first render to have OnAfterRenderAsync measure
        /// the window; otherwise Height and Width stay 0 until GetWidth is called.
        /// </summary>
        protected bool AutoGetWidth { get; set; } = false;

        protected string CTSTitle { get; set; }

        protected virtual void Dispose(bool disposing)
        {
            // 处理需要销毁的资源
        }
        /// <summary>
        /// Runs the virtual Dispose(true) hook first, then cancels the reload source and the token
        /// source, so the token loop's Task.Delay throws and the loop ends.
        /// </summary>
        public void Dispose()
        {

            Dispose(true);
            TpvService.Logs($"{CTSTitle} 页面 Dispose() 注销", true);
            CtsReload?.Cancel();
            CtsReload?.Dispose();
            CtsReload = null;
            if (!CtsToken.IsCancellationRequested)
            {
                CtsToken.Cancel();
            }
            CtsToken.Dispose();
            GC.SuppressFinalize(this);
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            G = DORVOLIO.Models.Restaurant.GlobalValues.Create();
            S = DORVOLIO.Models.Restaurant.GlobalSettings.Create();
        }
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
        }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
            if (firstRender)
            {
                if (AutoGetWidth)
                {
                    // Browser values can only be read through JS interop after the first render;
                    // setting these properties here does not cause a re-render on its own.
                    Height = await JS.InvokeAsync<int>("eval", "window.innerHeight");
                    Width = await JS.InvokeAsync<int>("eval", "window.innerWidth");
                }
            }
        }

        /// <summary>
        /// Returns the pair as (Height, Width) in that order and also stores both values, so
        /// HeightPX, WidthPX and ContentHeight reflect the new measurement.
        /// </summary>
        protected async Task<(int, int)> GetWidth()
        {
            Height = await JS.InvokeAsync<int>("eval", "window.innerHeight");
            Width = await JS.InvokeAsync<int>("eval", "window.innerWidth");
            return new(Height, Width);
        }

        protected virtual Task BackToHome()
        {
            NavigationManager.NavigateTo("/", false, false);
            return Task.CompletedTask;
        }
        [NotNull]
        protected Message Message { get; set; }

        /// <summary>
        /// Shows the message through the Message component held by the derived page; error switches
        /// the colour from Primary to Warning but keeps the info icon.
        /// </summary>
        protected async Task ShowBottomMessage(string message, bool error = false)
        {
            await MessageService.Show(new MessageOption()
            {
                Content = message,
                Icon = "fa-solid fa-circle-info",
                Color = error ? Color.Warning : Color.Primary,
            }, Message);
        }

        /// <summary>
        /// Describes one command button: a label, a synchronous action, an optional async function
        /// whose returned string becomes the Description, a colour and an optional confirmation
        /// prompt.
        /// </summary>
        public class BtnFun
        {
            public BtnFun(string Name, Action ClickAction, Color color = Color.None, string? Description = null, string? ConfirmationPrompt = null)
            {
                this.ClickAction = ClickAction;
                this.Name = Name;
                this.Color = color;
                this.Description = Description;
                this.ConfirmationPrompt = ConfirmationPrompt;
            }
            /// <summary>
            /// This constructor leaves Description and ConfirmationPrompt null, so such buttons run
            /// without a confirmation dialog.
            /// </summary>
            public BtnFun(string Name, Action ClickAction, Func<Task<string>>? ClickFunc, Color color = Color.None)
            {
                this.ClickAction = ClickAction;
                this.ClickFunc = ClickFunc;
                this.Name = Name;
                this.Color = color;
            }
            public string Name { get; set; }
            public string? Description { get; set; }
            public string? ConfirmationPrompt { get; set; }
            public Action? ClickAction { get; set; }
            public Func<Task<string>>? ClickFunc { get; set; }
            public Color Color { get; set; } = Color.None;
        }
        /// <summary>
        /// When ConfirmationPrompt is set the user must accept the dialog before anything runs;
        /// then ClickAction runs, then ClickFunc is awaited and its result is stored as the
        /// Description.
        /// </summary>
        public async Task OnBtnFunClick(BtnFun item)
        {
            if (!string.IsNullOrEmpty(item.ConfirmationPrompt))
            {
                if (!await OnResultDialogClick(item.ConfirmationPrompt))
                {
                    return;
                }
            }
            // ClickAction is an Action, so an async lambda assigned to it is started here but not
            // awaited; ClickFunc is the awaited path.
            item.ClickAction?.Invoke();
            if (item.ClickFunc != null)
            {
                item.Description= await item.ClickFunc();
            }
        }
        /// <summary>
        /// Treats the title as a resource key and appends a question mark if missing, so a key
        /// "Delete" with no translation becomes "Delete?"; returns the modal's confirm result.
        /// </summary>
        public async Task<bool> OnResultDialogClick(string title)
        {
            title = this.Localizer[title];
            if (!title.EndsWith('?'))
            {
                title += "?";
            }
            var option = new SwalOption()
            {
                Category = SwalCategory.Warning,
                Title = title,
            };
            return await SwalService.ShowModal(option);

        }

        /// <summary>
        /// Hands the order to DataService for printing, with 打印预览 as the callback that receives the
        /// ticket text, the print type label and an extra message.
        /// </summary>
        public async Task PrintIt(PrintType printType, int OrderID)
        {
            await DataService.PrintIt(printType, OrderID, "", (string ticket_txt, string PrintTypeStr, string AttMsg) => 打印预览(ticket_txt, PrintTypeStr, AttMsg));
        }

        /// <summary>
        /// Opens the cash drawer only for users in one of the listed roles; any other user gets a
        /// bottom message instead.
        /// </summary>
        public async Task 钱箱()
        {
            if (User.IsInRoleAny("Administrators,Office超级用户,Superuser,App订单"))
            {
                DataService.OpenDrawer();
            }
            else
            {
                await ShowBottomMessage("功能受限制");
            }
        }


        /// <summary>
        /// Shows the ticket as a toast, with newlines turned into HTML line breaks, on a background
        /// task that is not awaited; the method always returns false.
        /// </summary>
        public bool 打印预览(string ticket_txt, string PrintTypeStr = null, string AttMsg = null)
        {
            Task.Run(async () =>
                await ToastService.Success(
                    "打印结果", $"{PrintTypeStr}<br/>{ticket_txt.Replace("\n", "<br/>")}", true));

            return false;
        }

        /// <summary>
        /// 1024 * 1024 * 200 = 209,715,200 bytes, used as the size limit when reading avatar
        /// uploads.
        /// </summary>
        public long MaxFileLength { get => 1024 * 1024 * 200; }
        /// <summary>
        /// Recomputed on every access from the "wwwroot" config value (default "wwwroot"), then
        /// images, the PhotoUrl folder (default "res_data") and avatar.
        /// </summary>
        public string avatarPath { get => Path.Combine(Config.GetValue<string>("wwwroot")??"wwwroot", "images", PhpOption.PhotoUrl??"res_data", "avatar"); }
        public string checkAvatarUrl(ResOrdersMenu item) => checkAvatarUrl(item.UserCode, item.PhotoUrl);
        public string checkAvatarUrl(ResOrdersDto item) => checkAvatarUrl(item.UserCode, item.PhotoUrl);
        public string checkAvatarUrl(DORVOLIO.Models.Restaurant.ResProducts item) => checkAvatarUrl(item.UserCode, item.PhotoUrl);

        /// <summary>
        /// Serves a local avatar when one exists for the UserCode; otherwise returns a remote URL
        /// built from the PhotoUrl folder and the item's stored photo path.
        /// </summary>
        public string checkAvatarUrl(string UserCode, string defaultPhotoUrl)
        {
            // File.GetLastWriteTime returns a fixed early date for missing files, so an existing
            // file outranks absent ones: if only a .png exists, png is picked. If none exist,
            // First still yields an extension and File.Exists below fails.
            string netFileExtension = "jpg;png;bmp;gif;jpeg".Split(';').OrderByDescending(f => File.GetLastWriteTime(Path.Combine(avatarPath, $"{UserCode}.{f}"))).First(); // 最近上传的格式
            string file = Path.Combine(avatarPath, $"{UserCode}.{netFileExtension}");
            if (File.Exists(file))
            {
                return $"images/{PhpOption.PhotoUrl ?? "res_data"}/avatar/{UserCode}.{netFileExtension}";
            }
            else
                return "https://freepos.es/uploads/" + (PhpOption.PhotoUrl ?? "res_data") + "/" + defaultPhotoUrl;
        }

        /// <summary>
        /// Case-insensitive substring test on the content type, so "image/PNG" passes via "png" and
        /// "image/jpeg" passes via "jpeg".
        /// </summary>
        public static bool CheckValidAvatarFormat(string format)
        {
            return "jpg;png;bmp;gif;jpeg".Split(';').Any(f => format.Contains(f, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Shared across uploads and replaced when already cancelled, so an earlier cancellation
        /// does not abort the next read.
        /// </summary>
        public CancellationTokenSource ReadAvatarToken { get; set; }

        /// <summary>
        /// Seeds an upload control with the item's current avatar as its preview.
        /// </summary>
        public List<UploadFile> DefaultFormatFileList(DORVOLIO.Models.Restaurant.ResProducts item)
        {
            return new List<UploadFile> { new UploadFile() { PrevUrl = checkAvatarUrl(item) } };
        }
        /// <summary>
        /// Checks the browser-reported content type, reads the image with 640 and 480 as size
        /// arguments and MaxFileLength as the limit, writes it to avatarPath as UserCode plus
        /// extension, then refreshes the preview.
        /// </summary>
        public async Task OnAvatarUpload(UploadFile file, DORVOLIO.Models.Restaurant.ResProducts item)
        {
            if (file != null && file.File != null)
            {
                var format = file.File.ContentType;
                if (CheckValidAvatarFormat(format))
                {
                    ReadAvatarToken ??= new CancellationTokenSource();
                    if (ReadAvatarToken.IsCancellationRequested)
                    {
                        ReadAvatarToken.Dispose();
                        ReadAvatarToken = new CancellationTokenSource();
                    }
                    var bytes = await file.GetBytesAsync(format, 640, 480, MaxFileLength, ReadAvatarToken.Token);

                    if (bytes != null)
                    {
                        string fileName = item.UserCode;
                        string avatarFile = Path.Combine(avatarPath, $"{fileName}{file.GetExtension()}");
                        if (!Directory.Exists(avatarPath))
                        {
                            Directory.CreateDirectory(avatarPath);
                        }
                        // Deleting first lets the new bytes replace the old file; files with other
                        // extensions for the same UserCode stay, which is why checkAvatarUrl picks
                        // the newest by write time.
                        if (File.Exists(avatarFile))
                        {
                            File.Delete(avatarFile);
                        }
                        await File.WriteAllBytesAsync(avatarFile, bytes);
                        // Code 0 marks success; the preview URL is recomputed from disk so it
                        // points at the newest extension.
                        file.Code = 0;
                        file.PrevUrl = checkAvatarUrl(item);
                    }
                }
                else
                {
                    file.Code = 1;
                    file.Error = "文件格式不正确";
                }
                // Reports any non-zero code, including the format rejection above, together with
                // the content type.
                if (file.Code != 0)
                {
                    await ToastService.Error("头像上传", file.Error + " " + format);
                }
            }
        }
        /// <summary>
        /// Soft delete only reports success and keeps the file. Hard delete removes UserCode plus
        /// extension, where ".png" becomes "png" and a missing extension defaults to "jpg", and
        /// returns false if an exception is thrown.
        /// </summary>
        public Task<bool> OnDelete(UploadFile file, DORVOLIO.Models.Restaurant.ResProducts item, bool softDelete = true)
        {
            if (softDelete)
            {
                return Task.FromResult(true);
            }
            else
            {
                try
                {
                    string netFileExtension = file?.GetExtension()?.TrimStart('.') ?? "jpg";
                    string avatarFile = Path.Combine(avatarPath, $"{item.UserCode}.{netFileExtension}");
                    if (File.Exists(avatarFile))
                    {
                        File.Delete(avatarFile);
                    }
                    return Task.FromResult(true);
                }
                catch
                {
                    return Task.FromResult(false);
                }
            }
        }
        /// <summary>
        /// Returns "none" when the virtual keyboard setting is on, so inputs bound to this value
        /// suppress the browser's own on-screen keyboard.
        /// </summary>
        public string InputMode()
        {
            if (DataService.GetConfigBool(ConfigKey.虚拟键盘))
            {
                return "none";
            }
            else
                return "text";
        }
        public async Task LocalLogin(LoginModel model)
        {
            // The stored password is compared in AES-encrypted form, so the entered one is
            // encrypted before DataService.Login.
            string password = DORVOLIO.Model.EncryptTools.CryptAES.EncryptByAES(model.Password);
            var user = DataService.Login(model.UserName, password);
            if (user != null)
            {
                PhpOption.UserName = user.UserID;
                PhpOption.IsAdmin = user.ConfigK;
                // Only admins get a token: the AES of "userId,guid,expiry" with the expiry 30
                // minutes from now. CheckLocalToken later splits it on commas and reads the third
                // part as the expiry.
                PhpOption.LocalToken = PhpOption.IsAdmin ? DORVOLIO.Model.EncryptTools.CryptAES.EncryptByAES($"{user.UserID},{Guid.NewGuid()},{DateTime.Now.AddMinutes(30)}") : null;

                // RememberMe keeps the token in browser storage so a later CheckLocalToken can
                // restore it; otherwise any stored token is removed.
                if (model.RememberMe)
                {
                    await Storage.SetValue("OptionRes.LocalToken", PhpOption.LocalToken);
                }
                else
                {
                    await Storage.RemoveValue("OptionRes.LocalToken");
                }
                PhpOption.Save(Localizer["登录成功"]);

                await ShowBottomMessage(Localizer["登录成功"]);
                NavigationManager.NavigateTo("/", false, false);
            }
            else
            {
                await ShowBottomMessage(Localizer["账号或密码错误"], true);
            }
        }
        /// <summary>
        /// Falls back to the current PhpOption token when storage has none. A decrypted token needs
        /// at least three comma parts, and a future expiry in the third part logs in the user named
        /// in the first part as admin.
        /// </summary>
        public async Task CheckLocalToken(bool slilent = false, string title = null)
        {
            CTSTitle = title;
            PhpOption.LocalToken = await Storage.GetValue<string>("OptionRes.LocalToken", PhpOption.LocalToken);
            if (!string.IsNullOrEmpty(PhpOption.LocalToken))
            {
                var token = DORVOLIO.Model.EncryptTools.CryptAES.DecryptByAES(PhpOption.LocalToken);
                if (token != null && token.Contains(',') && token.Split(',').Length > 2)
                {
                    var parts = token.ToString().Split(',');
                    if (DateTime.TryParse(parts[2], out var date) && date > DateTime.Now)
                    {
                        PhpOption.UserName = parts[0];
                        PhpOption.IsAdmin = true;
                        PhpOption.Save(Localizer["自动登录成功"]);
                        if (!slilent)
                        {
                            await ShowBottomMessage(Localizer["自动登录成功"]);
                            if (NavigationManager.BaseUri != NavigationManager.Uri + "/locallogin")
                            {
                                NavigationManager.NavigateTo("/", false, false);
                            }
                        }
                        // Silent calls start the background re-check; the shared
                        // LocalTokenCtsStart flag stops a second loop from starting, and the loop
                        // itself calls back in silently.
                        if (slilent && !CtsToken.IsCancellationRequested && !PhpOption.LocalTokenCtsStart)
                        {
                            PhpOption.LocalTokenCtsStart = true;
                            TpvService.Logs($"{CTSTitle} LocalToken 定时器启动", false);
                            workerCheckLocalToken();
                        }
                    }
                    else
                    {
                        // Expiry is handled only on non-silent calls; a silent call from the timer
                        // leaves the stored token in place and the loop continues.
                        if (!slilent)
                        {
                            TpvService.Logs($"{CTSTitle} 登录信息过期", true);
                            PhpOption.Save(Localizer["登录信息过期"]);
                            // Cancelling CtsToken ends any loop started by this component at its
                            // next delay.
                            CtsToken.Cancel();
                            await Storage.RemoveValue("OptionRes.LocalToken");
                            await ShowBottomMessage(Localizer["登录信息过期,请重新登录"], true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fire-and-forget loop that waits 20 minutes and then re-runs CheckLocalToken silently,
        /// until CtsToken is cancelled.
        /// </summary>
        private void workerCheckLocalToken()
        {
            CtsToken ??= new CancellationTokenSource();
            Task.Run(async () =>
            {
                try
                {
                    while (!CtsToken.IsCancellationRequested)
                    {

                        await Task.Delay(TimeSpan.FromMinutes(20), CtsToken.Token);
                        TpvService.Logs($"{CTSTitle} LocalToken 定时检查", true);
                        await CheckLocalToken(true, CTSTitle);
                    }
                }
                catch (TaskCanceledException)
                {
                    // Cancellation during Task.Delay surfaces here; clearing the flag lets a later
                    // silent CheckLocalToken start a new loop.
                    PhpOption.LocalTokenCtsStart = false;
                    TpvService.Logs($"{CTSTitle} LocalToken 定时器注销", false);
                }
                catch (Exception) { }
            });
        }

        /// <summary>
        /// Form model for LocalLogin; both fields are required through data annotations, and
        /// RememberMe decides whether the token is stored.
        /// </summary>
        public class LoginModel
        {
            /// <summary>
            /// 用户名
            /// </summary>
            [Display(Name = "账号")]
            [Required(ErrorMessage = "{0}不能为空")]
            [DataType(DataType.Text)]
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            [Display(Name = "密码")]
            [Required(ErrorMessage = "{0}不能为空")]
            [DataType(DataType.Password)]
            public string Password { get; set; }
            /// <summary>
            /// A value indicating whether 是否记住我
            /// </summary>
            public bool RememberMe { get; set; }
        }

        /// <summary>
        /// Shown as a toast before a table export starts.
        /// </summary>
        public Task OnBeforeExport() => ToastService.Information(Localizer["ToastTitle"], Localizer["ToastContent"], true);

        /// <summary>
        /// The downloaded file name is passed as a format argument to the ToastDownloadContent
        /// resource.
        /// </summary>
        public Task OnAfterDownload(string fileName) => ToastService.Success(
            Localizer["ToastDownloadTitle"],
            Localizer["ToastDownloadContent", fileName], true);
    }
}
