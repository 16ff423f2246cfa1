/*
 * Splits a recipient string on ';' by default and drops empty entries without trimming the rest;
 * null or empty input gives an empty array. Example: "a;;b;" gives "a" and "b".
 */
using Helpers.ExchangeAPI;
using System;

namespace Helpers
{
        public static class SenderExtensions
        {
            public const char Delimiter=';';
            public static string[] ToRecipientList(this string to_delimited, char delimiter = Delimiter)
            {
                if (string.IsNullOrEmpty(to_delimited))
                {
                    return new string[] { };
                }

                return to_delimited.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
               
            }
        }
    }
