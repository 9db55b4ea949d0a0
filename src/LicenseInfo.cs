/*
 * Carries account and license details as eight string properties that start empty rather than
 * null; dates and period stay raw text, never parsed or checked here.
 */
using System;

namespace App
{
    public sealed class LicenseInfo
    {
        public String userId { get; set; } = string.Empty;
        public string userPwd { get; set; } = string.Empty;
        public string memCode { get; set; } = string.Empty;
        public string uniqCode { get; set; } = String.Empty;
        public string expire_datetime { get; set; } = String.Empty;
        public string start_datetime { get; set; } = String.Empty;
        public string period { get; set; } = String.Empty;
        public string user_Name { get; set; } = String.Empty;
    }
}
