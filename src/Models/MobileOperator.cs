/*
 * Mobile carriers, each with a Russian display name in a Description attribute that can be read
 * through reflection.
 */
using System.ComponentModel;

namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum MobileOperator
    {
        [Description("Не определён")]
        NotDetected,

        [Description("МТС")]
        MTS,

        [Description("МегаФон")]
        MegaFon,

        [Description("Билайн")]
        Beeline,

        [Description("ТЕЛЕ2")]
        TELE2,

        [Description("Скай Линк")]
        SkyLink,

        [Description("Ростелеком")]
        Rostelekom,

        [Description("МОТИВ")]
        MOTIV,

        [Description("СМАРТС")]
        SMARTS,

        [Description("Йота")]
        Yota,

        /// <summary>
        /// Explicit values break the implicit sequence: the members above run 0 to 9, Ukraine is
        /// 100 and Other is 10000.
        /// </summary>
        [Description("Операторы Украины")]
        Ukraine = 100,

        [Description("Другой оператор")]
        Other = 10000
    }
}
