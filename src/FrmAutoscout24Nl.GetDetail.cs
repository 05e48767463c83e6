/*
 * Scrapes a detail page for each queued entry in Session.Targets and builds a Lead from elements
 * on that page. When the page links to a user page, it also reads that page and fetches the map
 * URL found there. Each target is copied into a LeadState, checked for a detail element, a user
 * link and a duplicate in Result.Datas, then filled with name, phones, address, reviews, rating,
 * website, email, coordinates and hours. Finished leads leave the queue, join Result, are saved
 * and counted on FrmMenu, with a random pause between targets. After the loop the scrape stops,
 * the session is saved, pending results are briefly awaited and a completion dialog is shown.
 */
using Mapster;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Obsalin.Entities;
using Sunny.UI;
using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmAutoscout24Nl : FrmWithCallBack
    {
        /// <summary>
        /// Dynamic call site for the member invoked on FrmMenu with Account and the result count.
        /// It is built on first use inside GetDetail and then reused for every later lead. Because
        /// it is static, all instances of the form share it.
        /// </summary>
        private static CallSite<Action<CallSite, object, Account, string>> menuCountSite;

        /// <summary>
        /// Runs the whole detail pass as async void, so callers cannot await it or observe its
        /// exceptions. Every exception is caught at the end, logged with the current flag, and ends
        /// the pass without the completion steps. A false Session.IsProcessing, checked at three
        /// points per target, returns at once and also skips StopScrape, the final save and the
        /// dialog.
        /// </summary>
        private async void GetDetail()
        {
            // Stage marker set before each step and written into the catch log, so an error
            // message shows roughly where in a lead the pass stopped. Several numbers are set at
            // more than one step, so a value alone can point to more than one place.
            var flag = 0;
            Session.LastProcess = Module1.SERT("", 1350209833);
            // Holds the URL of the most recent target; after the loop the browser is sent back to
            // it, and it stays empty if there were no targets.
            var lastUrl = "";
            try
            {
                var progress = new ProgressState();
                progress.Owner = this;
                flag = 1;
                var index = 0;
                progress.Total = Session.Targets.Count;
                // ShowTotal runs through Invoke so the total is drawn on the UI thread, not on the
                // thread this async method resumes on.
                Invoke(new Action(progress.ShowTotal));
                flag = 2;
                // Iterates a snapshot copy because the body removes entries from Session.Targets
                // with RemoveAll; enumerating the live list while it shrinks would throw.
                foreach (var current in Session.Targets.ToList())
                {
                    var lead = new LeadState();
                    if (!Session.IsProcessing)
                    {
                        return;
                    }

                    flag = 3;
                    // Mapster maps the queued target into a new Lead that all later steps fill in.
                    lead.Dt = current.Adapt<Lead>();
                    index++;
                    lastUrl = lead.Dt.Url;
                    // The progress line uses the target's name as queued; step 6 later replaces it
                    // with the name read from the page.
                    AddLog(string.Format(Module1.SERT("", 825916421), BaseConfig<CT>.Current.GetDetail, index,
                            progress.Total, lead.Dt.Name),
                        Module1.SERT("좊좭좥좬", 29870275), true);
                    // Navigates to the detail page and waits, then pauses another 500 ms before
                    // any element is queried.
                    await Browser.NavigateAndWaitAsync(lead.Dt.Url, 30000);
                    await Task.Delay(500);
                    if (!Session.IsProcessing)
                    {
                        return;
                    }

                    flag = 4;
                    // Without this element the page is treated as having no detail data. The
                    // target is dropped from the queue and nothing is saved, but the random pause
                    // at the bottom still runs.
                    var detailElement = await Driver.FindElementSafe(Module1.SERT("", 1562232378), true);
                    if (detailElement == null)
                    {
                        AddLog(string.Format(Module1.SERT("", 732708680), flag, lead.Dt.Url,
                                BaseConfig<CT>.Current.DetailDataNotFound),
                            Module1.SERT("⭣⭕⭆⭚", 212871988), true);
                        Session.Targets.RemoveAll(lead.MatchesMissingDetail);
                    }
                    else
                    {
                        flag = 5;
                        var userLink = "";
                        // The link text comes from a script evaluated on the element. ExtId is
                        // taken as the trimmed text between the two marker strings in it.
                        var userLinkElement = await Driver.FindElementSafe(Module1.SERT("", 430403706), true);
                        if (userLinkElement != null)
                        {
                            await userLinkElement.ScrollIntoViewIfNeededAsync();
                            userLink = await userLinkElement.EvaluateFunctionAsync<string>(
                                Module1.SERT("ﰿﱺﱧﱤﱺﰿﱴﰲﰨﰿﰼ", 794754138), userLinkElement);
                            lead.Dt.ExtId = StringHelper.GetBetween(userLink,
                                Module1.SERT("byId:", 1883167549),
                                Module1.SERT("}", 1813935672)).Trim();
                        }

                        flag = 7;
                        // A missing link is logged and the target is removed from the queue, yet
                        // this lead is still processed and can still be saved. Only the user-page
                        // stage at step 17 is skipped, because it needs userLink.
                        if (string.IsNullOrEmpty(userLink))
                        {
                            AddLog(string.Format(Module1.SERT("", 2121644793), flag, lead.Dt.Url,
                                    BaseConfig<CT>.Current.LinkToUserNotFound),
                                Module1.SERT("", 563665320), true);
                            Session.Targets.RemoveAll(lead.MatchesMissingLink);
                        }

                        flag = 6;
                        var nameElement = await Driver.FindElementSafe(Module1.SERT("", 263093795), true);
                        if (nameElement != null)
                        {
                            lead.Dt.Name = await nameElement.EvaluateFunctionAsync<string>(
                                Module1.SERT("", 2013068717), nameElement);
                        }
                        else
                        {
                            // Fixed fallback name used when the page has no name element.
                            lead.Dt.Name = Module1.SERT("⺌⺣⺢⺣⺴⺠⺢⺸⺾", 1506684621);
                        }

                        // When the user link gave no id, ExtId falls back to the last segment of
                        // the detail element's base URI, split on the given separator.
                        if (lead.Dt.ExtId.IsNullOrEmpty())
                        {
                            var baseUri = await detailElement.GetBaseUriAsync();
                            lead.Dt.ExtId = baseUri.SplitLast(Module1.SERT("馿", 113154450), false);
                        }

                        flag = 9;
                        // IsSameLead compares this lead with each stored result. A match drops the
                        // target from the queue and skips all remaining steps for it, leaving the
                        // stored result unchanged.
                        var duplicate = Result.Datas.Where(lead.IsSameLead).FirstOrDefault();
                        if (duplicate != null)
                        {
                            AddLog(string.Format(Module1.SERT("", 771876184), flag, lead.Dt.Url,
                                    BaseConfig<CT>.Current.DuplicateData),
                                Module1.SERT("景晈晀晉", 1454073382), true);
                            Session.Targets.RemoveAll(lead.MatchesDuplicate);
                        }
                        else
                        {
                            var phone = "";
                            var phone2 = "";
                            flag = 10;
                            var phoneElement = await Driver.FindElementSafe(Module1.SERT("", 531751396), true);
                            if (phoneElement != null)
                            {
                                phone = await phoneElement.EvaluateFunctionAsync<string>(
                                    Module1.SERT("", 2115616351), phoneElement);
                                phone = phone.ReplaceByEmpty(Module1.SERT("嘟嘎嘇噑", 1418876523));
                                flag = 9;
                                if (!string.IsNullOrEmpty(phone))
                                {
                                    // Strips the six listed characters from the cleaned phone text
                                    // before the prefix is handled.
                                    var digits = phone.ReplaceByEmpty(
                                        Module1.SERT("諌", 1767934689),
                                        Module1.SERT("ẫ", 865672832),
                                        Module1.SERT("\uDF24", 303030020),
                                        Module1.SERT("伯", 1606110983),
                                        Module1.SERT("ㆪ", 229388675),
                                        Module1.SERT("鿯", 1428004801));
                                    // The prefix is the part of Session.Cfg.PhoneFormat between
                                    // two markers. Regex.Escape makes it match literally, and a
                                    // null prefix becomes an empty pattern, which matches at index
                                    // 0 so the replacement is inserted at the front.
                                    var prefix = StringHelper.GetBetween(Session.Cfg.PhoneFormat,
                                        Module1.SERT("뭞", 1937226613), Module1.SERT("艃", 1367638634));
                                    var regex = new Regex(Regex.Escape(prefix ?? ""));
                                    if (!string.IsNullOrEmpty(digits))
                                    {
                                        // Replace with count 1 changes only the first match. With
                                        // prefix "00" and text "5500600", only the "00" at index 2
                                        // is replaced, not the one at index 5.
                                        lead.Dt.Phone = regex.Replace(digits, Module1.SERT("䘱", 703153665), 1);
                                    }
                                }
                            }

                            flag = 10;
                            var phone2Element = await Driver.FindElementSafe(Module1.SERT("", 1289862857), true);
                            if (phone2Element != null)
                            {
                                phone2 = await phone2Element.EvaluateFunctionAsync<string>(
                                    Module1.SERT("", 1253038601), phone2Element);
                                phone2 = phone2.ReplaceByEmpty(Module1.SERT("뭖뭇뭎묘", 1673902882));
                                flag = 11;
                                if (!string.IsNullOrEmpty(phone2))
                                {
                                    var digits2 = phone2.ReplaceByEmpty(
                                        Module1.SERT("贘", 2006682933),
                                        Module1.SERT("ꊎ", 1520476837),
                                        Module1.SERT("嶸", 1619680664),
                                        Module1.SERT("討", 163416614),
                                        Module1.SERT("\uE317", 363848510),
                                        Module1.SERT("䃡", 1766342863));
                                    var prefix2 = StringHelper.GetBetween(Session.Cfg.PhoneFormat,
                                        Module1.SERT("ᔀ", 746722603), Module1.SERT("붯", 1331477894));
                                    // Phone2 is kept only when there is no first phone, or phone2
                                    // does not contain it. The test compares the cleaned texts
                                    // before digit stripping, so a number shown twice is stored
                                    // once.
                                    if (string.IsNullOrEmpty(phone) || !phone2.Contains(phone))
                                    {
                                        var regex2 = new Regex(Regex.Escape(prefix2 ?? ""));
                                        if (!string.IsNullOrEmpty(digits2))
                                        {
                                            lead.Dt.Phone2 = regex2.Replace(digits2, Module1.SERT("\uDF97", 1132257191), 1);
                                        }
                                    }
                                }
                            }

                            // Both numbers are formatted only after both are extracted, using the
                            // configured format and initial filter; empty numbers are left as they
                            // are.
                            if (!string.IsNullOrEmpty(lead.Dt.Phone))
                            {
                                lead.Dt.Phone = StringHelper.FormatPhone(lead.Dt.Phone, Session.Cfg.PhoneFormat,
                                    Session.Cfg.FilterPhoneInitial);
                            }

                            if (!string.IsNullOrEmpty(lead.Dt.Phone2))
                            {
                                lead.Dt.Phone2 = StringHelper.FormatPhone(lead.Dt.Phone2, Session.Cfg.PhoneFormat,
                                    Session.Cfg.FilterPhoneInitial);
                            }

                            // Country is a fixed value for this form, and Category comes from the
                            // current session.
                            lead.Dt.Country = Module1.SERT("", 1694084644);
                            lead.Dt.Category = Session.Category;
                            flag = 12;
                            var photoElement = await Driver.FindElementSafe(Module1.SERT("", 1850310577), true);
                            if (photoElement != null)
                            {
                                await photoElement.ScrollIntoViewIfNeededAsync();
                                lead.Dt.Photo = await photoElement.EvaluateFunctionAsync<string>(
                                    Module1.SERT("", 1108513098), photoElement);
                            }

                            flag = 14;
                            var address = "";
                            var addressElement = await Driver.FindElementSafe(
                                Module1.SERT("ꤦꤦꥨꥒꥪꥦꥧ\uA97Dꥨꥠꥧꥺꤡꥉꥡꥻꥬꥯꤥ꤮ꥤꥨꥹꥺꤧꥮꥦꥦꥮꥥꥬꤧꥪꥦꥤ꤮ꤠ\uA954ꤦꥭꥠ\uA97F", 1174841609),
                                true);
                            if (addressElement != null)
                            {
                                address = await addressElement.GetInnerTextAsync();
                                // With the marker present, the text before the first separator
                                // becomes the street address, and the postal code is rebuilt from
                                // the first two pieces of the last line. A last line without the
                                // separator leaves parts with one entry, so parts[1] throws and
                                // the catch ends the whole pass.
                                if (address.Contains(Module1.SERT("䡕", 1681279071)))
                                {
                                    lead.Dt.Address = address.SplitFirst(Module1.SERT("鴯鴉", 1722391811), false);
                                    var lastLine = address.SplitLast(Module1.SERT("븹", 1212333619), false);
                                    var parts = lastLine.Split(Module1.SERT("၃", 1762070627),
                                        StringSplitOptions.None);
                                    lead.Dt.Postal = string.Concat(parts[0], Module1.SERT("ҏ", 357827759), parts[1]);
                                    // City is the text after the postal code, cut at the first
                                    // separator.
                                    var rest = address.GetAfter(lead.Dt.Postal);
                                    lead.Dt.City = rest.SplitFirst(Module1.SERT("\uEAF5", 1887300313), false);
                                }
                                else
                                {
                                    // Without the marker, the address text is taken to start with
                                    // the postal code: parts[0] becomes Postal and the city
                                    // follows it as above.
                                    var parts = address.Split(Module1.SERT("٨", 555025992),
                                        StringSplitOptions.None);
                                    lead.Dt.Postal = parts[0];
                                    var rest = address.GetAfter(lead.Dt.Postal);
                                    lead.Dt.City = rest.SplitFirst(Module1.SERT("乤", 460607048), false);
                                }
                            }

                            flag = 15;
                            var reviewsElement = await Driver.FindElementSafe(
                                Module1.SERT("ǍǍƃƹƁƍƌƖƃƋƌƑǊƢƁƎƃƑƑǎǂǅƦƇƃƎƇƐưƃƖƋƌƅƑǅǋƿǍƑƒƃƌ", 444072418), true);
                            if (reviewsElement != null)
                            {
                                var reviews = await reviewsElement.EvaluateFunctionAsync<string>(
                                    Module1.SERT("", 360201265), reviewsElement);
                                // Reviews keeps only the first piece of the split text. An empty
                                // result skips the rating lookup entirely.
                                lead.Dt.Reviews = reviews.Split(Module1.SERT("ꦲ", 1490856338),
                                    StringSplitOptions.None).FirstOrDefault();
                                flag = 16;
                                if (lead.Dt.Reviews.IsNotNullOrEmpty())
                                {
                                    var ratingHoverElement = await Driver.FindElementSafe(Module1.SERT("", 1073472553), true);
                                    if (ratingHoverElement != null)
                                    {
                                        // The rating element is searched only after two hovers
                                        // over this element; if it is still absent, Rating stays
                                        // unset.
                                        await ratingHoverElement.HoverAsync();
                                        await ratingHoverElement.HoverAsync();
                                        var ratingElement = await Driver.FindElementSafe(Module1.SERT("", 1987105950), true);
                                        if (ratingElement != null)
                                        {
                                            lead.Dt.Rating = await ratingElement.EvaluateFunctionAsync<string>(
                                                Module1.SERT("", 2074001670), ratingElement);
                                        }
                                    }
                                }
                            }

                            flag = 17;
                            var blocked = false;
                            // The user page opens in the same browser and replaces the detail
                            // page, so every read from the detail page must come before this step.
                            if (!userLink.IsNullOrEmpty())
                            {
                                await Browser.NavigateAndWaitAsync(userLink, 30000);
                                // Finding this element marks the user page as blocked. It is
                                // logged, and blocked stops the lead from being saved or removed
                                // from Session.Targets, so the target stays queued while the loop
                                // moves on.
                                var blockedElement = await Driver.FindElementSafe(Module1.SERT("", 1566075735), true);
                                if (blockedElement != null)
                                {
                                    AddLog(lead.Dt.Url + Module1.SERT("", 1366089537),
                                        Module1.SERT("正歄歌歅", 901933866), true);
                                    blocked = true;
                                }
                                else
                                {
                                    flag = 18;
                                    // If the user page element never appears within the wait,
                                    // website, email, coordinates and hours stay unset, but the
                                    // lead is still saved below.
                                    var userPageElement = await Driver.WaitElementSafe(Module1.SERT("", 1097487815), true, 30000);
                                    if (userPageElement != null)
                                    {
                                        await userPageElement.ScrollIntoViewIfNeededAsync();
                                        flag = 19;
                                        var websiteElement = await Driver.FindElementSafe(Module1.SERT("", 1034276046), true);
                                        if (websiteElement != null)
                                        {
                                            lead.Dt.Website = await websiteElement.EvaluateFunctionAsync<string>(
                                                Module1.SERT("", 1160402897), websiteElement);
                                        }

                                        flag = 20;
                                        var emailElement = await Driver.FindElementSafe(Module1.SERT("", 2139641720), true);
                                        if (emailElement != null)
                                        {
                                            var email = await emailElement.EvaluateFunctionAsync<string>(
                                                Module1.SERT("", 1762934012), emailElement);
                                            // The listed text is removed from the email before it
                                            // is stored.
                                            lead.Dt.Email = email.Replace(Module1.SERT("", 1070253346), "");
                                        }

                                        flag = 21;
                                        var mapElement = await Driver.FindElementSafe(Module1.SERT("", 930917685), true);
                                        if (mapElement != null)
                                        {
                                            var mapUrl = await mapElement.EvaluateFunctionAsync<string>(
                                                Module1.SERT("", 2093233636), mapElement);
                                            // mapAddress is the last piece of the map URL after
                                            // splitting, and it becomes the first value joined
                                            // into Location.
                                            var mapAddress = mapUrl.Split(
                                                Module1.SERT("\uA87E", 960211032), StringSplitOptions.None).LastOrDefault();
                                            // Each map lookup builds its own handler and
                                            // HttpClient, which send the default credentials. The
                                            // using declarations dispose the client and the
                                            // response when this block ends.
                                            var handler = new HttpClientHandler();
                                            handler.UseDefaultCredentials = true;
                                            using var client = new HttpClient(handler);
                                            using var response = await client.GetAsync(mapUrl);
                                            flag = 22;
                                            // A failed status skips the coordinates without
                                            // logging. A request that throws goes to the catch and
                                            // ends the whole pass.
                                            if (response.IsSuccessStatusCode)
                                            {
                                                var content = await response.Content.ReadAsStringAsync();
                                                var coordinates = StringHelper.GetBetween(content,
                                                    Module1.SERT("ᅁᅃᄭᄣᅡᅺᅣᅣᄣᅔᅡᅺᅣᅣᄣᅡᅺᅣᅣᄣ", 1611469071),
                                                    Module1.SERT("臖", 1165197707));
                                                if (!string.IsNullOrEmpty(coordinates))
                                                {
                                                    // Latitude is the first piece and longitude the
                                                    // last, so with one separator they are the two
                                                    // halves. Location then joins the map address,
                                                    // latitude and longitude with the given separators.
                                                    var latitude = coordinates.Split(
                                                        Module1.SERT("迏", 47681507), StringSplitOptions.None).FirstOrDefault();
                                                    var longitude = coordinates.Split(
                                                        Module1.SERT("䐖", 80823354), StringSplitOptions.None).LastOrDefault();
                                                    lead.Dt.Latitude = latitude;
                                                    lead.Dt.Longitude = longitude;
                                                    lead.Dt.Location = string.Concat(
                                                        Module1.SERT("", 197177648),
                                                        mapAddress,
                                                        Module1.SERT("羳", 1815838620),
                                                        latitude,
                                                        Module1.SERT("끺", 1289859158),
                                                        longitude);
                                                }
                                            }
                                        }

                                        flag = 23;
                                        var hoursElement = await Driver.FindElementSafe(Module1.SERT("", 2119870077), true);
                                        if (hoursElement != null)
                                        {
                                            await hoursElement.ScrollIntoViewIfNeededAsync();
                                            var timeString = await hoursElement.EvaluateFunctionAsync<string>(
                                                Module1.SERT("ⴇⵂⵟⵜⵂⴇⵌⴋⴌⴌⴇⴐⴶⴇⴚⴖ", 523644258), hoursElement);
                                            // Two replacements run in order on the script's text
                                            // before it is stored as OpenHours.
                                            lead.Dt.OpenHours = timeString
                                                .Replace(Module1.SERT("綨綨", 456752546), Module1.SERT("\uEA28\uEA24", 1427433988))
                                                .Replace(Module1.SERT("◈", 223028674), Module1.SERT("\u000C\0", 827588640));
                                        }
                                    }
                                }
                            }

                            if (!blocked)
                            {
                                flag = 19;
                                // Removes the target from the queue, adds the lead to Result and
                                // stamps LastUpdate, so all three changes are in place before
                                // SaveSession runs.
                                Session.Targets.RemoveAll(lead.MatchesDone);
                                Result.AddData(lead.Dt);
                                Session.LastUpdate = DateTime.Now;
                                SaveSession(false);
                                // The call site is created only once: InvokeMember with
                                // ResultDiscarded and three argument infos, one for the receiver
                                // and two for Account and the count.
                                if (menuCountSite == null)
                                {
                                    menuCountSite = CallSite<Action<CallSite, object, Account, string>>.Create(
                                        Binder.InvokeMember(CSharpBinderFlags.ResultDiscarded,
                                            Module1.SERT("", 1420785913), null, typeof(FrmAutoscout24Nl),
                                            new[]
                                            {
                                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                                            }));
                                }

                                // FrmMenu is passed as the receiver, so the member is resolved at
                                // run time on its actual type. Account and the count string bind
                                // by their compile-time types.
                                menuCountSite.Target(menuCountSite, FrmMenu, Account, Result.Datas.Count.ToString());
                                flag = 20;
                                // UpdateValueProgress runs through Invoke so the progress display
                                // changes on the UI thread.
                                Invoke(new Action(UpdateValueProgress));
                                flag = 21;
                                if (Session.IsDebug)
                                {
                                    // In debug mode, the finished lead is logged as JSON.
                                    AddLog(JsonConvert.SerializeObject(lead.Dt), Module1.SERT("⣮⣉⣁⣈", 1681467559), true);
                                }

                                if (!Session.IsProcessing)
                                {
                                    return;
                                }
                            }
                        }
                    }

                    flag = 22;
                    // The pause is a whole number of seconds from RandomNumber between the
                    // configured detail minimum and maximum, shown and then awaited. For example,
                    // 4 waits 4000 ms. It follows every target that does not return early, whether
                    // skipped, duplicate, blocked or saved.
                    var interval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin,
                        Session.Cfg.IntervalDetailMax);
                    ShowWaiting(interval);
                    await Task.Delay(interval * 1000);
                }

                flag = 23;
                // Reached only when the loop runs to the end. It stops the scrape, disables the
                // save timer, sets LastProcess and saves the session once more.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = Module1.SERT("", 726062308);
                Session.LastUpdate = DateTime.Now;
                SaveSession(false);
                flag = 24;
                // Polls every 100 ms, at most timeout / 100 = 100 times, so about 10 s, until no
                // result has Progres below 2. If some still do after that, the pass finishes
                // anyway.
                var timeout = 10000;
                var polls = 0;
                while (polls < timeout / 100)
                {
                    if (Result.Datas.Where(x => x.Progres < 2).Count() == 0)
                    {
                        break;
                    }

                    await Task.Delay(100);
                    polls++;
                }

                flag = 25;
                // Sends the browser back to the last target's URL.
                Browser.WebView.CoreWebView2.Navigate(lastUrl);
                // The placeholder in the Completed text is replaced with ToolName, and the message
                // is both logged and shown in a dialog.
                var message = BaseConfig<CT>.Current.Completed.Replace(
                    Module1.SERT("सगबबयऍढमदा", 150014275),
                    ToolName);
                AddLog(message, Module1.SERT("", 478104397), true);
                ShowSuccessDialog(message, true);
            }
            catch (Exception ex)
            {
                // Logs the flag and the exception message. Any exception ends the pass here, and
                // the remaining targets stay queued.
                AddLog(string.Format(Module1.SERT("", 661545601), flag, ex.Message),
                    Module1.SERT("\uE009\uE03E\uE03E\uE023\uE03E", 1082777676), true);
            }
        }
    }
}
