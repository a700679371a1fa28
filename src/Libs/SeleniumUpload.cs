/*
 * Drives a browser session through the studio upload page. It reads the account's name and id,
 * then for each local file sets the file on the page's file input, waits for the upload to finish,
 * optionally fills in the schedule date and clock, and presses post. UploadTiktok handles a batch
 * with stepped schedule times and deletes every file afterwards. UploadTiktokMini posts one file
 * with no schedule and keeps it. The driver field and the WaitElementByXPath helpers come from
 * SeleniumAuto, built from the port and profile id given to the constructor, and each page step
 * swallows its own failures rather than throwing.
 */
using OpenQA.Selenium;
using System;
using System.IO;
using System.Threading;
using OpenQA.Selenium.Interactions;
using System.Collections.Generic;


namespace Render.Libs
{
    public class SeleniumUpload : SeleniumAuto
    {
        /// <summary>
        /// Passes the port and profile id straight to SeleniumAuto; this class keeps no state of
        /// its own between calls.
        /// </summary>
        public SeleniumUpload(string portGpm, string idProfile) : base(portGpm, idProfile)
        {

        }
        /// <summary>
        /// Blocks the current thread for 1000 to 2999 ms, since Random.Next excludes its upper
        /// bound; called between page actions so each step has settled before the next.
        /// </summary>
        private void SleepRandom()
        {
            Random random = new Random();
            int number = random.Next(1000, 3000);
            Thread.Sleep(number);
        }
        /// <summary>
        /// Picks an hour in the clock picker's first option list by matching the span text exactly,
        /// so "09" matches but "9" does not. It waits (limit 30) for the active option so the list
        /// is present, then scrolls down 50 px at a time for up to 100 tries, then up for up to 200
        /// tries. A value above or below the starting position is therefore still reached. If the
        /// text is never found it returns without clicking or throwing.
        /// </summary>
        public void ScrollToTimeAndClick(IWebDriver driver, string hour)
        {
            string optionListXPath = "(//div[@class='tiktok-timepicker-time-picker-container']//div[@class='tiktok-timepicker-option-list'])[1]";
            string activeXPath = optionListXPath + "//span[contains(@class,'tiktok-timepicker-is-active')]";
            string hourXPath = optionListXPath + $"//span[normalize-space(text())='{hour}']";

            WaitElementByXPath(activeXPath, 30);
            IWebElement optionList = driver.FindElement(By.XPath(optionListXPath));
            IJavaScriptExecutor js = (IJavaScriptExecutor)driver;
            bool found = false;
            int maxAttempts = 100;
            for (int i = 0; i < maxAttempts; i++)
            {
                // Re-queried on every pass so options that appear only after scrolling are seen.
                var elements = driver.FindElements(By.XPath(hourXPath));
                if (elements.Count > 0)
                {
                    // Centres the option inside the list before clicking; the 200 ms pause lets
                    // the scroll finish first.
                    js.ExecuteScript("arguments[0].scrollIntoView({block: 'center'});", elements[0]);
                    Thread.Sleep(200);
                    elements[0].Click();
                    found = true;
                    break;
                }
                js.ExecuteScript("arguments[0].scrollTop += 50;", optionList);
                Thread.Sleep(100);
            }
            if (!found)
            {
                // The upward pass is twice as long, covering the 5000 px already scrolled down
                // plus as much again above the starting point.
                for (int i = 0; i < maxAttempts * 2; i++)
                {
                    var elements = driver.FindElements(By.XPath(hourXPath));
                    if (elements.Count > 0)
                    {
                        js.ExecuteScript("arguments[0].scrollIntoView({block: 'center'});", elements[0]);
                        Thread.Sleep(200);
                        elements[0].Click();
                        found = true;
                        break;
                    }
                    js.ExecuteScript("arguments[0].scrollTop -= 50;", optionList);
                    Thread.Sleep(100);
                }
            }
        }
        /// <summary>
        /// Same search as ScrollToTimeAndClick, but on the second option list, which UploadTiktok
        /// uses for minutes; the text must match exactly, so the span for five is only found with
        /// "05".
        /// </summary>
        public void ScrollToMinuteAndClick(IWebDriver driver, string minute)
        {
            string optionListXPath = "(//div[@class='tiktok-timepicker-time-picker-container']//div[@class='tiktok-timepicker-option-list'])[2]";
            string activeXPath = optionListXPath + "//span[contains(@class,'tiktok-timepicker-is-active')]";
            string minuteXPath = optionListXPath + $"//span[normalize-space(text())='{minute}']";

            WaitElementByXPath(activeXPath, 30);
            IWebElement optionList = driver.FindElement(By.XPath(optionListXPath));
            IJavaScriptExecutor js = (IJavaScriptExecutor)driver;
            bool found = false;
            int maxAttempts = 100;
            for (int i = 0; i < maxAttempts; i++)
            {
                var elements = driver.FindElements(By.XPath(minuteXPath));
                if (elements.Count > 0)
                {
                    js.ExecuteScript("arguments[0].scrollIntoView({block: 'center'});", elements[0]);
                    Thread.Sleep(200);
                    elements[0].Click();
                    found = true;
                    break;
                }
                js.ExecuteScript("arguments[0].scrollTop += 50;", optionList);
                Thread.Sleep(100);
            }
            if (!found)
            {
                for (int i = 0; i < maxAttempts * 2; i++)
                {
                    var elements = driver.FindElements(By.XPath(minuteXPath));
                    if (elements.Count > 0)
                    {
                        js.ExecuteScript("arguments[0].scrollIntoView({block: 'center'});", elements[0]);
                        Thread.Sleep(200);
                        elements[0].Click();
                        found = true;
                        break;
                    }
                    js.ExecuteScript("arguments[0].scrollTop -= 50;", optionList);
                    Thread.Sleep(100);
                }
            }
        }
        /// <summary>
        /// Posts each file in list order and returns [UID, name, successCount as text]. datePublish
        /// is empty for immediate posting or "day:hour:minute:offset"; the first file is scheduled
        /// at hour:minute and each later file offset minutes after the previous one.
        /// </summary>
        public string[] UploadTiktok(List<string> files, string datePublish)
        {
            string nameTiktok = "0";
            int successCount = 0;
           string UID = "";
            int timeHour = 0;
            int timeMinute = 0;
            int timeOffset = 0;
            string day = "";

            // Parsing runs before the try, so a datePublish with fewer than four parts or a
            // non-numeric field throws to the caller before any page is opened. The minute starts
            // one offset early because each file adds the offset before use: "15:9:30:10" gives
            // timeMinute 20, so the first file gets 30.
            if (datePublish != "")
            {
                string[] parts = datePublish.Split(':');
                timeHour = int.Parse(parts[1]);
                timeOffset = int.Parse(parts[3]);
                timeMinute = int.Parse(parts[2]) - timeOffset;
                day = parts[0];
            }
            try
            {
                string xpathFileUpload = "//input[@type='file']";
                string xpathSuccess = "//div[contains(@class,'info-status success')]";
                string xpathPost = "//button[@type='button' and @data-e2e='post_video_button']";
                string xpathGetUID = "//div[@data-tt='NewHome_UserInfo_Hover']";
                string xpathGetName = "(//div[@data-tt='NewHome_UserInfo_FlexRow']//span)[last()-2]";
                string xpathSetting = "(//div[contains(@class,'caption-history')]//div[@data-is-on-grabbing='false']//div)[1]";
                // Reads the account name and UID from the studio home; if either element is not
                // found the error is ignored and the defaults "0" and "" are returned.
                try
                {
                    driver.Navigate().GoToUrl("https://www.tiktok.com/tiktokstudio");
                   
                    IWebElement elementGetName = WaitElementByXPath(xpathGetName, 30);
                    IWebElement elementGetUID = WaitElementByXPath(xpathGetUID, 30);
                    nameTiktok = elementGetName.Text;
                    UID = elementGetUID.Text;
                }
                catch (Exception)
                {
                   
                }

                foreach (var file in files)
                {
                    // The inner catch keeps one failed file from stopping the batch, and the
                    // finally deletes the file whether or not it was posted.
                    try
                    {
                        try
                        {
                            string minute = "";
                            string hour = "";
                            // The time steps for every file, even one whose upload later fails.
                            // Continuing "15:9:30:10": 30, 40, 50, then 60 rolls over to hour 10
                            // minute 0. Whole hours carry into the hour, and past 23 whole days
                            // carry into the day.
                            if (datePublish != "")
                            {
                                timeMinute = timeMinute + timeOffset;
                                if (timeMinute >= 60)
                                {
                                    timeHour += timeMinute / 60;
                                    timeMinute = timeMinute % 60;
                                }
                                if (timeHour >= 24)
                                {
                                    day = (int.Parse(day) + timeHour / 24).ToString();
                                    timeHour = timeHour % 24;
                                }
                                // Only 0 and 5 are zero-padded; other minutes are written as plain
                                // numbers, e.g. 7 gives "7". Hours below 10 are always padded, so
                                // 9 gives "09".
                                if (timeMinute == 0)
                                {
                                    minute = "00";
                                }
                                else if (timeMinute == 5)
                                {
                                    minute = "05";
                                }
                                else
                                {
                                    minute = "" + timeMinute;
                                }
                                if (timeHour < 10)
                                {
                                    hour = $"0{timeHour}";
                                }
                                else
                                {
                                    hour = $"{timeHour}";
                                }
                            }
                            // Each file starts from a freshly loaded upload page, so nothing
                            // entered for the previous file is still on the form.
                            driver.Navigate().GoToUrl("https://www.tiktok.com/tiktokstudio/upload?from=upload");
                            WaitElementByXPathInput(xpathFileUpload, 30);
                            SleepRandom();
                            IWebElement fileInput = driver.FindElement(By.XPath(xpathFileUpload));
                            // Sending the path to the file input sets the upload file without a
                            // dialog. The success status is then waited for with a limit of 600,
                            // the longest wait here, since it spans the whole upload.
                            fileInput.SendKeys(file);
                            WaitElementByXPath(xpathSuccess, 600);
                            SleepRandom();
                            // Clicks the first item of the caption-history box up to four times; a
                            // missing element on any try is ignored.
                            for (int i = 0; i < 4; i++)
                            {
                                try
                                {
                                    driver.FindElement(By.XPath(xpathSetting)).Click();
                                    SleepRandom();
                                }
                                catch
                                {

                                }
                            }
                            // Selects the scheduled option, opens the date box and clicks the day
                            // whose text equals day, then opens the clock box for the hour. It
                            // closes and reopens the clock box for the minute, then closes it
                            // again. A failure anywhere in this block is passed on, so this file
                            // is not posted with a half-set schedule.
                            if (datePublish != "")
                            {
                                string xpathPickDateTimePublish = "(//div[contains(@class,'schedule-radio-container')]//label)[2]";
                                string xpathPickDayTimePublish = "(//div[@class='TUXInputBox'])[2]";
                                string xpathPickClockTimePublish = "(//div[@class='TUXInputBox'])[1]";
                                string xpathCalenderTimePublish = "//div[contains(@class,'calendar-wrapper')]";
                                string xpathSpanCalenderTimePublish = "//div[contains(@class,'calendar-wrapper')]//div[contains(@class, 'day-span-container')]//span[normalize-space(text())='" + day + "']";
                                string xpathBoxClockContainer = "//div[@class='tiktok-timepicker-time-picker-container']";
                                try
                                {
                                    driver.FindElement(By.XPath(xpathPickDateTimePublish)).Click();
                                    SleepRandom();
                                    driver.FindElement(By.XPath(xpathPickDayTimePublish)).Click();
                                    SleepRandom();
                                    WaitElementByXPath(xpathCalenderTimePublish, 30);
                                    driver.FindElement(By.XPath(xpathSpanCalenderTimePublish)).Click();
                                    Thread.Sleep(1000);
                                    driver.FindElement(By.XPath(xpathPickClockTimePublish)).Click();
                                    WaitElementByXPath(xpathBoxClockContainer, 30);
                                    ScrollToTimeAndClick(driver, hour);
                                    // This click closes the picker; the next click reopens it so
                                    // the minute list can be chosen.
                                    driver.FindElement(By.XPath(xpathPickClockTimePublish)).Click();
                                    SleepRandom();
                                    driver.FindElement(By.XPath(xpathPickClockTimePublish)).Click();
                                    WaitElementByXPath(xpathBoxClockContainer, 30);
                                    ScrollToMinuteAndClick(driver, minute);
                                    Thread.Sleep(1000);
                                    driver.FindElement(By.XPath(xpathPickClockTimePublish)).Click();
                                }
                                catch
                                {
                                    throw;
                                }
                            }
                            Thread.Sleep(1000);
                            IWebElement button = driver.FindElement(By.XPath(xpathPost));
                            // Moves the pointer onto the post button, waits 1000 to 2999 ms, then
                            // Click() with no element clicks at the pointer's current position,
                            // which is the button.
                            Actions actions = new Actions(driver);
                            actions.MoveToElement(button).Perform();
                            Random r = new Random();
                            int number = r.Next(1000, 3000);
                           
                            Thread.Sleep(number);
                            actions.Click().Perform();
                            // Counted as soon as the click is sent; whether the post was accepted
                            // is not checked. The 5 s pause comes before the finally deletes the
                            // file and the next file navigates away.
                            successCount++;
                            Thread.Sleep(5000);
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Runs for every file, posted or not, so the whole input list is consumed;
                        // a path that no longer exists is skipped.
                        if (File.Exists(file))
                        {
                        File.Delete(file);
                        }
                    }
                    SleepRandom();
                }
            }
            catch (Exception)
            {
                // An error outside the per-file handling returns the values gathered so far, in
                // the same shape as a normal finish.
                return new string[] { UID, nameTiktok, successCount.ToString() };
            }
            return new string[] { UID, nameTiktok, successCount.ToString() };
        }
        /// <summary>
        /// Posts one file the same way as UploadTiktok, but with no scheduling, no file deletion
        /// and no result. Every error is swallowed, so the caller cannot tell whether the post
        /// happened.
        /// </summary>
        public void UploadTiktokMini(string pathFiles)
        {
            int successCount = 0;
            try
            {
                string xpathFileUpload = "//input[@type='file']";
                string xpathSuccess = "//div[contains(@class,'info-status success')]";
                string xpathPost = "//button[@type='button' and @data-e2e='post_video_button']";
                string xpathSetting = "(//div[contains(@class,'caption-history')]//div[@data-is-on-grabbing='false']//div)[1]";
         
                    driver.Navigate().GoToUrl("https://www.tiktok.com/tiktokstudio/upload?from=upload");
                    WaitElementByXPathInput(xpathFileUpload, 30);
                    SleepRandom();
                    IWebElement fileInput = driver.FindElement(By.XPath(xpathFileUpload));
                    fileInput.SendKeys(pathFiles);
                    WaitElementByXPath(xpathSuccess, 600);
                    SleepRandom();
                    for (int i = 0; i < 4; i++)
                    {
                        try
                        {
                            driver.FindElement(By.XPath(xpathSetting)).Click();
                            SleepRandom();
                        }
                        catch
                        {

                        }
                    }                  
                Thread.Sleep(1000);
                IWebElement button = driver.FindElement(By.XPath(xpathPost));
                Actions actions = new Actions(driver);
                actions.MoveToElement(button).Perform();
                Random r = new Random();
                int number = r.Next(1000, 3000);
                Thread.Sleep(number);
                actions.Click().Perform();
                successCount++;
                Thread.Sleep(5000);

            }
            catch (Exception)
            {
            }
           
        }
       
    }
}
