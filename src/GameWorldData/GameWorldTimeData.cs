/*
 * Builds the world calendar settings from a JSON object: days per year, one MonthData per entry of
 * the months dictionary, and the start and common cycle times and start day. Each field is read
 * through MyJsonHelper, with the value given as that call's last argument.
 */
namespace Assets.Scripts.Models.GameWorldData
{
    using System.Collections.Generic;
    using Tools.WorkWithFiles;

    public class GameWorldTimeData
    {
        public GameWorldTimeData(JSONObject json)
        {
            this.DaysInYear = MyJsonHelper.GetIntField(json, "days_in_year", 0);
            this.MonthsData = new List<MonthData>();
            // MonthsData follows the enumeration order of the dictionary's values; nothing here
            // sorts the months by StartDay.
            var monthList = MyJsonHelper.GetDictStringObject(json, "months");
            foreach (var month in monthList.Values)
            {
                var monthData = new MonthData(month);
                this.MonthsData.Add(monthData);
            }

            this.StartGameCycleTime = MyJsonHelper.GetFloatField(json, "start_game_cycle_time", 500f);
            // This key is spelled StartGameDay, unlike the snake_case keys beside it, so the JSON
            // must use that exact spelling.
            this.StartGameDay = MyJsonHelper.GetIntField(json, "StartGameDay", 118);
            this.CommonGameCycleTime = MyJsonHelper.GetFloatField(json, "common_game_cycle_time", 1200f);
        }

        public List<MonthData> MonthsData { get; private set; }

        public int DaysInYear { get; private set; }

        public float StartGameCycleTime { get; private set; }

        public float CommonGameCycleTime { get; private set; }

        public int StartGameDay { get; private set; }
    }

    public class MonthData
    {
        public MonthData(JSONObject inputJson)
        {
            this.Name = inputJson["name"].str;
            // The cast truncates the JSON number toward zero, so 12.7 becomes 12; only RainChance
            // stays a float.
            this.StartDay = (int)inputJson["start_day"].n;
            this.EndDay = (int)inputJson["end_day"].n;
            this.DayTemp = (int)inputJson["day_temp"].n;
            this.NightTemp = (int)inputJson["night_temp"].n;
            this.RainChance = inputJson["rain_chance"].n;
        }

        public string Name { get; private set; }

        public int StartDay { get; private set; }

        public int EndDay { get; private set; }

        public int DayTemp { get; private set; }

        public int NightTemp { get; private set; }

        public float RainChance { get; private set; }
    }
}
