/*
 * Parses comma-separated province and city tables from embedded resource text into Province and
 * City objects, one record per '\n'-separated line. The lookup methods load the full, unfiltered
 * list into a static field on first use and then scan it linearly. After that, every later call
 * shares the same array and objects without reading the resource again.
 */
using System;
using System.Collections.Generic;

namespace DesktopCalendar
{
    public class City
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string ProvinceCode { get; set; }
        public string Kind { get; set; }
        public string CityCode { get; set; }

        /// <summary>
        /// Filled lazily by the first lookup that needs it, through ReadCity() with no filter, and
        /// never refreshed afterwards; ReadCity itself neither reads nor sets it.
        /// </summary>
        private static City[] cityall;
        private static Province[] provinceall;

        /// <summary>
        /// Columns on each line are code, full name and short name, in that order; each line yields
        /// exactly one Province, so the array length equals the line count.
        /// </summary>
        public static Province[] ReadProvince()
        {
            string strList = Properties.Resources.Province;
            string[] lines = strList.Split('\n');
            Province[] provinces = new Province[lines.Length];

            for (int i = 0; i < lines.Length; i++)
            {
                provinces[i] = new Province();
                string[] split = lines[i].Split(',');
                provinces[i].ProvinceCode = split[0];
                provinces[i].FullName = split[1];
                provinces[i].Name = split[2];
            }
            return provinces;
        }

        public static City[] ReadCity()
        {
            return ReadCity(-1);
        }
        /// <summary>
        /// A negative kind keeps every row; otherwise a row is kept only when its fourth column
        /// equals kind's decimal text, e.g. kind 2 keeps rows whose Kind is "2". Kind is not the
        /// last column, so a trailing '\r' on a line stays in CityCode and does not affect this
        /// comparison.
        /// </summary>
        public static City[] ReadCity(int kind)
        {
            string strList = Properties.Resources.City;
            string[] lines = strList.Split('\n');
            List<City> list = new List<City>();

            for (int i = 0; i < lines.Length; i++)
            {
                City c = new City();

                string[] split = lines[i].Split(',');

                if (kind >= 0)
                {
                    if (split[3] == kind.ToString())
                    {
                        c.Code = split[0];
                        c.Name = split[1];
                        c.ProvinceCode = split[2];
                        c.Kind = split[3];
                        c.CityCode = split[4];

                        list.Add(c);
                    }
                }
                else
                {
                    c.Code = split[0];
                    c.Name = split[1];
                    c.ProvinceCode = split[2];
                    c.Kind = split[3];
                    c.CityCode = split[4];

                    list.Add(c);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Matching is exact, case-sensitive string equality; an empty array comes back when no
        /// city has that province code.
        /// </summary>
        public static City[] GetCityByProvinceCode(string provinceCode)
        {
            List<City> list = new List<City>();

            if (cityall == null)
            {
                cityall = ReadCity();
            }

            foreach (var c in cityall)
            {
                if (c.ProvinceCode == provinceCode)
                {
                    list.Add(c);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns the first city in resource order whose Name equals cityName exactly, or null
        /// when none does.
        /// </summary>
        public static City GetCityByName(string cityName)
        {
            if (cityall == null)
            {
                cityall = ReadCity();
            }

            foreach (var c in cityall)
            {
                if (c.Name == cityName)
                {
                    return c;
                }
            }
            return null;
        }

        public static string GetProvinceByProvinceCode(string provinceCode)
        {
            if (provinceall == null)
            {
                provinceall = ReadProvince();
            }

            foreach (var c in provinceall)
            {
                if (c.ProvinceCode == provinceCode)
                {
                    // The short name is the last column, so it may keep a '\r' as in GetUrlCity.
                    return c.Name.Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on Code and joins the two codes with a slash; e.g. ProvinceCode "AB" and
        /// CityCode "12" plus a line-end '\r' give "AB/12" after trimming. Returns an empty string
        /// when no city has that code, which callers then use to build a URL.
        /// </summary>
        public static string GetUrlCity(string Citycode)
        {
            if (cityall == null)
            {
                cityall = ReadCity();
            }

            foreach (var c in cityall)
            {
                if (c.Code == Citycode)
                {
                    return c.ProvinceCode.Trim() + @"/" + c.CityCode.Trim();
                }
            }
            return "";
        }
    }

    public class Province
    {
        public string ProvinceCode { get; set; }
        public string FullName { get; set; }
        public string Name { get; set; }
    }
}
