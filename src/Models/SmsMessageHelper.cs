using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SelleVik.Zaldator.Api.Client.Utils;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Методы расширения для СМС.
    /// </summary>
    public static class SmsMessageHelper
    {
        /// <summary>
        /// Определяет тип кодировки текста сообщения.
        /// </summary>
        /// <param name="text">
        /// Текст сообщения.
        /// </param>
        /// <returns>
        /// Кодировку текста сообщения.
        /// </returns>
        public static SmsCodingType DetectCodingType(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return SmsCodingType.GSM;
            }

            var regex = new Regex("[{}~\\|@$_]+");

            if (!(!regex.IsMatch(text)
                && !text.Contains(@"\")
                && !text.Contains("^")
                && !text.Contains("["))
                || text.Contains("]"))
            {
                return SmsCodingType.Unicode;
            }

            var chars = text.ToCharArray();

            return chars.Any(c => c == '`' || c > 127) ? SmsCodingType.Unicode : SmsCodingType.GSM;
        }

        /// <summary>
        /// Разделяет длинное сообщение на сегменты.
        /// </summary>
        /// <param name="text">
        /// Текст сообщения.
        /// </param>
        /// <param name="coding">
        /// Кодировка текста сообщения.
        /// </param>
        /// <param name="isFlash">
        /// Сообщение — флэш сообщение.
        /// </param>
        /// <returns>
        /// Коллекция с отдельными сегментами сообщения (одна строка в коллекции — один сегмент).
        /// </returns>
        public static List<string> Split(this string text, SmsCodingType coding, bool isFlash)
        {
            var parts = new List<string>();
            if (!isFlash)
            {
                int symbolPerPart;
                if (coding == SmsCodingType.GSM)
                {
                    symbolPerPart = text.Length > 160 ? 153 : 160;
                }
                else
                {
                    symbolPerPart = text.Length > 70 ? 67 : 70;
                }

                while (text.Length > 0)
                {
                    int length = text.Length < symbolPerPart ? text.Length : symbolPerPart;
                    parts.Add(text.Substring(0, length));
                    text = text.Remove(0, length);
                }
            }
            else
            {
                parts.Add(text);
            }

            return parts;
        }

        /// <summary>
        /// Считает сегменты для СМС.
        /// </summary>
        /// <param name="body">
        /// Тело сообщения.
        /// </param>
        /// <returns>
        /// Кол-во сегментов.
        /// </returns>
        public static int SegmentCount(this string body)
        {
            var type = body.DetectCodingType();
            var segments = body.Split(type, false);
            return segments.Count;
        }

        /// <summary>
        /// Возвращает количество частей СМС.
        /// </summary>
        /// <param name="smsMessageTextLength">
        /// Длина сообщения.
        /// </param>
        /// <param name="smsCodingType">
        /// Тип кодировки.
        /// </param>
        /// <returns>
        /// Кол-во сегментов для отправки.
        /// </returns>
        public static int GetSmsMessageSegments(this int smsMessageTextLength, SmsCodingType smsCodingType)
        {
            if (smsCodingType == SmsCodingType.GSM)
            {
                return smsMessageTextLength <= 160
                    ? 1
                    : Convert.ToInt32(Math.Ceiling(smsMessageTextLength / 153.0));
            }

            return smsMessageTextLength <= 70
                ? 1
                : Convert.ToInt32(Math.Ceiling(smsMessageTextLength / 67.0));
        }

        /// <summary>
        /// Возвращает количество частей СМС.
        /// </summary>
        /// <param name="smsMessageText">
        /// Текст СМС.
        /// </param>
        /// <param name="smsCodingType">
        /// Тип кодировки.
        /// </param>
        /// <returns>
        /// Кол-во сегментов для отправки.
        /// </returns>
        public static int GetSmsMessageSegments(this string smsMessageText, SmsCodingType smsCodingType)
        {
            return GetSmsMessageSegments(smsMessageText.Length, smsCodingType);
        }

        /// <summary>
        /// Очищение текста сообщения от лишних пробелов / переносов строк.
        /// </summary>
        /// <param name="smsMessageText">Текст сообщения.</param>
        /// <returns>Очищенный от лишних пробелов текст смс.</returns>
        public static string CleanSmsMessageText(this string smsMessageText)
        {
            // Пустой текст заменяется пустой строкой
            if (string.IsNullOrWhiteSpace(smsMessageText))
            {
                smsMessageText = string.Empty;
            }

            // Удаляем лишние переносы строк
            smsMessageText = Text.WrongEmptySpaceRx.Replace(smsMessageText, "${first}${last}").Trim();

            // Заменяем лишние пробелы одним
            smsMessageText = Text.ManyEmptySpacesRx.Replace(smsMessageText, " ");

            return smsMessageText;
        }
    }
}
