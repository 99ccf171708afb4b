/*
 * Works through the session's queued targets one at a time: it opens each target's page in the
 * embedded browser, reads fields from page elements into a Lead, normalizes the phone numbers and
 * address, and adds the lead to Result unless a result with the same Name already exists. UI
 * updates to the progress bar and result view go through Invoke. The step variable records the
 * last stage reached, so the catch handler can log where a failure happened. Targets that are
 * rejected or added are removed from Session.Targets, and the session is saved after each added
 * lead, so a stopped run keeps only the targets not yet handled.
 */
using Mapster;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Obsalin.Shared;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmImyanmarhouseCom : FrmWithCallBack
    {
        /// <summary>
        /// Lazily created dynamic call site shared by every instance of the form; it invokes a
        /// member, resolved by name at run time, on FrmMenu with Account and the result count as a
        /// string, and discards any return value.
        /// </summary>
        private static CallSite<Action<CallSite, object, Account, string>> updateCounterSite;

        /// <summary>
        /// Exceptions are caught and logged inside, never rethrown, so an awaiting caller always
        /// completes normally; returns triggered by Session.IsProcessing skip StopScrape and the
        /// final session save.
        /// </summary>
        private async Task GetDetail()
        {
            // Holds the number of the last stage entered, reported by the catch handler; the
            // numbers are labels, not an order, e.g. 30 comes between 4 and 6.
            int step = 0;
            Session.LastProcess = Module1.SERT("", 751882072);
            // Keeps the URL of the last target visited so the browser can be sent back to it after
            // the loop; with no targets it stays an empty string.
            string link = "";
            try
            {
                step = 1;
                int processed = 0;
                // Captured before the loop because Session.Targets shrinks as targets are removed,
                // while the progress maximum must stay at the starting count.
                int total = Session.Targets.Count;
                Invoke(new Action(() =>
                {
                    Progres.Maximum = total;
                    Progres.Value = 0;
                }));
                step = 2;
                // The loop enumerates this copy, because RemoveAll on the List inside a foreach
                // over the same List would throw InvalidOperationException.
                var targets = Session.Targets.ToList();

                foreach (var target in targets)
                {
                    // Stop is checked at the start of each target, after navigation, and after
                    // each lead is added.
                    if (!Session.IsProcessing) return;

                    step = 3;
                    // Mapster creates a new Lead from the target's matching properties, so fields
                    // already set on the target, such as Url and Name, are carried over before
                    // scraping overwrites them.
                    Lead lead = target.Adapt<Lead>();
                    processed += 1;
                    link = lead.Url;
                    AddLog(string.Format(
                            Module1.SERT("", 1179092157),
                            TranslationStrings.Current.GetDetail,
                            processed, total, lead.Name),
                        Module1.SERT("ᆻᆜᆔᆝ", 2054820338), true
                    );
                    // A half-second pause follows the navigation before any element is queried.
                    await Browser.NavigateAndWaitAsync(lead.Url, 30000);
                    await Task.Delay(500);
                    if (!Session.IsProcessing) return;

                    step = 4;
                    var trTable = await Driver.FindElementSafe(
                        Module1.SERT("", 1220005995), true
                    );
                    // Finding this element means the page has no detail data, so the target is
                    // logged, removed and skipped; the lookup succeeding is the rejection case.
                    if (trTable != null)
                    {
                        AddLog(string.Format(
                                Module1.SERT("", 392217903),
                                step,
                                lead.Url,
                                TranslationStrings.Current.DetailDataNotFound
                            ), Module1.SERT("喰喆喕喉", 205280743), true
                        );
                        // RemoveAll drops every queued entry with this Id, so duplicate targets
                        // with one Id are handled only once.
                        Session.Targets.RemoveAll(x => x.Id == target.Id);
                        // Jumps to the shared wait at the loop's end, so rejected targets are
                        // spaced out by the same random delay as added ones.
                        goto requestComplete;
                    }

                    step = 30;
                    var tdId = await Driver.FindElementSafe(
                        Module1.SERT("", 1419754704), true
                    );
                    if (tdId != null)
                    {
                        // EvaluateFunctionAsync runs a script function string in the page with the
                        // element as its argument and returns its result as a string.
                        lead.ExtId = await tdId.EvaluateFunctionAsync<string>(
                            Module1.SERT("", 1117899122), tdId
                        );
                        lead.ExtId = lead.ExtId.SplitLast(Module1.SERT("㪏", 2135374496), false);
                    }

                    step = 6;
                    // Rejects the lead both when the element was missing and when the script
                    // returned empty; if the element is missing, any ExtId carried over by Adapt
                    // is kept and checked here.
                    if (string.IsNullOrEmpty(lead.ExtId))
                    {
                        AddLog(string.Format(
                                Module1.SERT("", 870751744),
                                step,
                                lead.Url,
                                TranslationStrings.Current.LinkToUserNotFound
                            ), Module1.SERT("‾\u2009\u2009—\u2009", 189603963), true
                        );
                        Session.Targets.RemoveAll(x => x.Id == target.Id);
                        goto requestComplete;
                    }

                    step = 7;
                    var tdAvatar = await Driver.FindElementSafe(
                            Module1.SERT("", 169014233), true
                        );

                    // Photo is optional; a missing avatar element leaves whatever Adapt copied.
                    if (tdAvatar != null)
                    {
                        lead.Photo = await tdAvatar.EvaluateFunctionAsync<string>(
                            Module1.SERT("", 2037670774), tdAvatar
                        );
                    }

                    step = 8;
                    var product = await Driver.FindElementSafe(
                        Module1.SERT("", 1645183444), true
                    );

                    // The product element is scrolled into view and clicked before the phone
                    // lookup, and WaitElementSafe then waits up to 30000 instead of checking once.
                    if (product != null)
                    {
                        await product.ScrollIntoViewIfNeededAsync();
                        await product.ClickAsync();
                        var trPhone = await Driver.WaitElementSafe(
                            Module1.SERT("", 1960087709), true, 30000
                        );

                        if (trPhone != null)
                        {
                            lead.Phone = await trPhone.EvaluateFunctionAsync<string>(
                                Module1.SERT("", 2018767870), trPhone
                            );
                            // ExtractNumber reduces the script's text before the prefix check and
                            // the later normalization.
                            lead.Phone = lead.Phone.ExtractNumber();
                            if (!string.IsNullOrEmpty(lead.Phone) && lead.Phone.Contains(Module1.SERT("蔏", 1071940927)))
                            {
                                // A phone shorter than three characters makes Substring throw; the
                                // outer catch logs it, and the whole run ends.
                                string phoneStart = lead.Phone.Substring(0, 3);
                                if (phoneStart == Module1.SERT("\uE390\uE391\uE398", 1666835360))
                                {
                                    // When the phone starts with this fixed three-character value,
                                    // the rest of the extraction is skipped: the lead is not added
                                    // and the target is not removed from Session.Targets.
                                    goto requestComplete;
                                }
                            }
                        }

                        // The second phone is read only when the product element exists, because
                        // this lookup sits inside that branch.
                        var more2 = await Driver.FindElementSafe(
                            Module1.SERT("ＣＣｨ･ｺｗｯ｣｢ｸｭ･｢ｿＤｌｯ｠ｭｿｿ＠ＫｪｭｨｩＬ･｢ＫＥｑＣＣｨ･ｺｗｌｯ｠ｭｿｿＱＫ｡｣ｨｭ｠Ａｮ｣ｨｵＫｑＣＣｼＣＣｭｗ＾ｑ", 282656524), true
                        );

                        if (more2 != null)
                        {
                            lead.Phone2 = await more2.EvaluateFunctionAsync<string>(Module1.SERT("", 1712366717), more2);
                            lead.Phone2 = lead.Phone2.ExtractNumber();
                        }
                    }

                    step = 11;
                    var trLocation = await Driver.FindElementSafe(
                        Module1.SERT("", 188282411), true
                    );

                    if (trLocation != null)
                    {
                        lead.Address = await trLocation.EvaluateFunctionAsync<string>(Module1.SERT("", 468699405), trLocation);
                        // A fixed string is removed from the address text before the postal code
                        // is parsed out of it.
                        lead.Address = lead.Address.ReplaceByEmpty(Module1.SERT("", 1710295160));
                    }

                    step = 12;
                    var trName = await Driver.FindElementSafe(
                        Module1.SERT("㈙㈙㉒㉟㉀㉭㉕㉙㉘㉂㉗㉟㉘㉅㈞㉶㉕㉚㉗㉅㉅㈚㈑㉘㉙㈛㉆㉗㉒㉒㉟㉘㉑㈑\u321F㉫㈙㈙㉒㉟㉀㉭㉕㉙㉘㉂㉗㉟㉘㉅㈞㉶㉅㉂㉏㉚㉓㈚㈑㉄㉓㉚㉗㉂㉟㉀㉓㈑\u321F㉫㈙㈙㉗", 2028810806), true
                    );
                    // Name falls back to a fixed default when the element is missing or its text
                    // is empty, so Name is never empty when duplicates are checked; Website is
                    // read from the same element.
                    if (trName != null)
                    {
                        lead.Name = await trName.EvaluateFunctionAsync<string>(Module1.SERT("", 244990384), trName);
                        if (string.IsNullOrEmpty(lead.Name))
                        {
                            lead.Name = Module1.SERT("", 494386924);
                        }
                        lead.Website = await trName.EvaluateFunctionAsync<string>(Module1.SERT("", 1339921285), trName);
                    }
                    else
                    {
                        lead.Name = Module1.SERT("", 1406377188);
                    }

                    step = 13;
                    if (!string.IsNullOrEmpty(lead.Address))
                    {
                        Match match = Regex.Match(lead.Address, Module1.SERT("", 450084529));
                        if (match.Success)
                        {
                            string postal = match.Value;
                            // Guards against a regex that matched an empty string, which still
                            // reports Success.
                            if (!string.IsNullOrEmpty(postal))
                            {
                                lead.Postal = postal;
                                // Trailing spaces are trimmed before trailing commas, e.g.
                                // "Street, 1234" minus the postal "1234" gives "Street, ", then
                                // "Street,", then "Street"; a space before a comma would remain.
                                lead.Address = lead.Address.ReplaceByEmpty(lead.Postal).TrimEnd(' ').TrimEnd(',');
                                if (lead.Address.Contains(Module1.SERT("罱", 770670429)))
                                {
                                    // City is taken from the last segment of the address; it is
                                    // later overwritten if a region element is found.
                                    lead.City = lead.Address.SplitLast(Module1.SERT("㩬", 446052928), false).Trim();
                                    if (!string.IsNullOrEmpty(lead.City))
                                    {
                                        lead.Address = lead.Address.ReplaceByEmpty(lead.City);
                                    }
                                }
                                // Each doubled two-character sequence is collapsed to one
                                // character, and the tail is trimmed again after the removals
                                // above.
                                lead.Address = lead.Address
                                    .Replace(Module1.SERT("蕃蕃", 1887536495), Module1.SERT("䇗", 925057531))
                                    .Replace(Module1.SERT("뇵뇵", 339259861), Module1.SERT("㻓", 46087923))
                                    .TrimEnd(' ').TrimEnd(',');
                            }
                        }
                    }

                    step = 14;
                    var trRegion = await Driver.FindElementSafe(
                        Module1.SERT("", 1366772828), true
                    );
                    // State and City both come from the same outer text: State is the part after a
                    // two-character marker and City the part before another; when this element is
                    // missing, a second element is tried.
                    if (trRegion != null)
                    {
                        lead.State = await trRegion.GetOuterTextAsync();
                        lead.State = lead.State.GetAfter(Module1.SERT("ἂ\u1F5E", 2059018110));
                        lead.City = await trRegion.GetOuterTextAsync();
                        lead.City = lead.City.GetBefore(Module1.SERT("赼贠", 1647480156));
                    }
                    else
                    {
                        var trRegion2 = await Driver.FindElementSafe(
                            Module1.SERT("⇀⇇⇇\u218Cↁ↞↳↨↋ↄ↉↛↛⇕⇏↘↉ↆ\u218Dↄ⇅↊ↇ\u218C↑⇏↵⇇⇇↋ↀↁↄ\u218C⇒⇒↘⇁↳⇙↵", 919609832), true
                        );
                        if (trRegion2 != null)
                        {
                            lead.State = await trRegion2.GetOuterTextAsync();
                            lead.State = lead.State.GetAfter(Module1.SERT("즧짻", 1201261019));
                            lead.City = await trRegion2.GetOuterTextAsync();
                            lead.City = lead.City.GetBefore(Module1.SERT("\uEB07\uEB5B", 1888348967));
                        }
                    }

                    step = 15;
                    // Country is a fixed value for every lead, and Search and Category come from
                    // the session, so every lead in a run shares them.
                    lead.Country = Module1.SERT("", 981903248);
                    lead.Search = Session.SearchKeyword;
                    lead.Category = Session.Category;

                    step = 16;
                    // The expected phone prefix is the part of the configured PhoneFormat between
                    // two single-character delimiters; an empty format gives an empty prefix, and
                    // the patterns below are built from it.
                    string phoneInitial = StringHelper.GetBetween(
                        Session.Cfg.PhoneFormat,
                        Module1.SERT("礒", 1264744761),
                        Module1.SERT("媀", 1842895529)
                    );

                    step = 17;
                    if (!string.IsNullOrEmpty(lead.Phone))
                    {
                        // When the phone does not already match the prefix pattern, leading
                        // characters are stripped by a regex whose repeat count is the prefix
                        // length after removing one character, then the prefix is prepended; e.g.
                        // a prefix of 3 remaining characters puts the number 3 into that pattern.
                        if (!Regex.IsMatch(lead.Phone,
                                Module1.SERT("", 1922944729) + phoneInitial + Module1.SERT("쾹쾛", 258199493) + phoneInitial))
                        {
                            string clearZero = Module1.SERT("셋센셋셳셬", 34324759)
                                + phoneInitial.Replace(Module1.SERT("舱", 107577882), "").Length
                                + Module1.SERT("굥", 213167384);
                            string phoneToClear = Regex.Replace(lead.Phone, clearZero, "");
                            lead.Phone = phoneInitial + phoneToClear;
                        }

                        // Six separate single characters are removed, then a leading marker
                        // followed by the prefix is replaced by a single character.
                        lead.Phone = lead.Phone.ReplaceByEmpty(
                            Module1.SERT("\uE9FD", 1740433872),
                            Module1.SERT("浃", 831483240),
                            Module1.SERT("\uD956", 1235933558),
                            Module1.SERT("綸", 263290256),
                            Module1.SERT("廟", 1075797750),
                            Module1.SERT("鏟", 1586074609)
                        );
                        string leadingInitial = Module1.SERT("\uECAD", 868019443) + phoneInitial;
                        lead.Phone = Regex.Replace(lead.Phone, leadingInitial, Module1.SERT("酆", 770871670));
                    }

                    step = 18;
                    // Phone2 goes through the same prefix, removal and replacement steps as Phone,
                    // with its own pattern strings.
                    if (!string.IsNullOrEmpty(lead.Phone2))
                    {
                        if (!Regex.IsMatch(lead.Phone2,
                                Module1.SERT("", 136389746) + phoneInitial + Module1.SERT("\u0FF6࿔", 1321144202) + phoneInitial))
                        {
                            string clearZero = Module1.SERT("", 1774458660)
                                + phoneInitial.Replace(Module1.SERT("거", 902409307), "").Length
                                + Module1.SERT("䉰", 979714573);
                            string phoneToClear = Regex.Replace(lead.Phone2, clearZero, "");
                            lead.Phone2 = phoneInitial + phoneToClear;
                        }

                        lead.Phone2 = lead.Phone2.ReplaceByEmpty(
                            Module1.SERT("㥼", 93665617),
                            Module1.SERT("鋆", 1889571565),
                            Module1.SERT("ꒇ", 448701607),
                            Module1.SERT("\uF61B", 1384904243),
                            Module1.SERT("眧", 316700430),
                            Module1.SERT("痑", 1635481087)
                        );
                        string leadingInitial = Module1.SERT("찦", 1363856504) + phoneInitial;
                        lead.Phone2 = Regex.Replace(lead.Phone2, leadingInitial, Module1.SERT("ꢦ", 740731030));
                    }

                    step = 21;
                    if (!string.IsNullOrEmpty(lead.Phone))
                    {
                        // FormatPhone applies the configured format and the FilterPhoneInitial
                        // setting to each non-empty number.
                        lead.Phone = StringHelper.FormatPhone(
                                        lead.Phone,
                                        Session.Cfg.PhoneFormat,
                                        Session.Cfg.FilterPhoneInitial
                                    );
                    }

                    if (!string.IsNullOrEmpty(lead.Phone2))
                    {
                        lead.Phone2 = StringHelper.FormatPhone(
                                    lead.Phone2,
                                    Session.Cfg.PhoneFormat,
                                    Session.Cfg.FilterPhoneInitial
                                );
                    }

                    // Duplicates are cleared before promotion, e.g. Phone "A" and Phone2 "A" end
                    // as Phone "A" and Phone2 null, while an empty Phone with Phone2 "B" ends as
                    // Phone "B" and Phone2 null.
                    if (lead.Phone == lead.Phone2)
                    {
                        lead.Phone2 = null;
                    }

                    if (string.IsNullOrEmpty(lead.Phone))
                    {
                        lead.Phone = lead.Phone2;
                        lead.Phone2 = null;
                    }

                    step = 9;
                    // Duplicates are detected by Name alone, so a second lead with the same name
                    // but a different phone or URL is dropped.
                    var dup = Result.Datas.Where(x => x.Name == lead.Name).FirstOrDefault();
                    if (dup != null)
                    {
                        AddLog(string.Format(
                                Module1.SERT("", 487841745),
                                step,
                                lead.Url,
                                TranslationStrings.Current.DuplicateData),
                            Module1.SERT("凹凞凖凟", 258298288), true
                        );

                        Session.Targets.RemoveAll(x => x.Id == target.Id);
                    }
                    else
                    {
                        step = 26;
                        Session.Targets.RemoveAll(x => x.Id == target.Id);
                        // A new TabResult is built for each lead and passed to LoadResult on the
                        // UI thread before the lead is added to Result.
                        var tabRes = new TabResult
                        {
                            Name = 350,
                            Phone = 150,
                            City = 130,
                            Country = 170,
                            Address = 450
                        };

                        Invoke(new Action(() => LoadResult(tabRes)));
                        Result.AddData(lead);
                        Session.LastUpdate = DateTime.UtcNow;
                        // The session is saved after every added lead, not only at the end.
                        SaveSession(false);
                        if (updateCounterSite == null)
                        {
                            updateCounterSite = CallSite<Action<CallSite, object, Account, string>>.Create(
                                Binder.InvokeMember(
                                    CSharpBinderFlags.ResultDiscarded,
                                    Module1.SERT("ⷘⷮⷿⷆⷮⷥⷾ\u2DDFⷤⷤⷧⷿⷢⷻ", 700132747),
                                    null,
                                    typeof(FrmImyanmarhouseCom),
                                    new[]
                                    {
                                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                                    }
                                )
                            );
                        }

                        // The member is resolved when this call runs; if FrmMenu lacks a matching
                        // member, the binder throws and the outer catch ends the run.
                        updateCounterSite.Target(
                                updateCounterSite,
                                FrmMenu,
                                Account,
                                Result.Datas.Count.ToString()
                        );

                        step = 27;
                        Invoke(new Action(
                            () =>
                            {
                                // Progress advances only for added leads, so when targets are
                                // rejected the bar stops short of Maximum.
                                Progres.Value += 1;
                            }
                        ));

                        step = 28;
                        if (Session.IsDebug)
                        {
                            // In debug mode the full lead is also written to the log as JSON.
                            AddLog(JsonConvert.SerializeObject(lead), Module1.SERT("", 1077758544), true);
                        }

                        if (!Session.IsProcessing) return;
                    }

                    requestComplete:
                    step = 22;
                    // Every path reaching the label waits a random number of seconds between
                    // IntervalDetailMin and IntervalDetailMax, shown through ShowWaiting before
                    // the delay.
                    int waitSec = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
                    ShowWaiting(waitSec);
                    await Task.Delay(waitSec * 1000);
                }

                step = 23;
                // Reached only after every target was visited without a stop; scraping ends, the
                // periodic save timer is turned off, and a final session save follows.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = Module1.SERT("", 1872726446);
                Session.LastUpdate = DateTime.UtcNow;
                SaveSession(false);

                step = 24;
                int maxTime = 10000;
                int timerRun = 0;
                // Polls every 100 ms for at most 10000 / 100 = 100 rounds, about ten seconds,
                // until no result has Progres below 2, then continues either way.
                while (timerRun < maxTime / 100)
                {
                    int countNotComplete = Result.Datas.Where(x => x.Progres < 2).Count();
                    if (countNotComplete == 0)
                    {
                        break;
                    }

                    await Task.Delay(100);
                    timerRun += 1;
                }

                step = 25;
                // Sends the browser back to the last target page; with an empty target list it
                // navigates to an empty string.
                Browser.WebView.CoreWebView2.Navigate(link);
                // A placeholder in the translated completion text is replaced with ToolName before
                // it is logged and shown.
                string complete = TranslationStrings.Current.Completed.Replace(Module1.SERT("", 780379297), ToolName);

                AddLog(complete, Module1.SERT("ꙩꙎꙆꙏ", 494380576), true);
                ShowSuccessDialog(complete, true);
            }
            catch (Exception ex)
            {
                // Logs the failing step number with the exception message; StopScrape is not
                // called on this path.
                AddLog(string.Format(
                        Module1.SERT("", 1349010234), step, ex.Message
                    ), Module1.SERT("偘偯偯偲偯", 613437469), true
                );
            }
        }
    }
}
