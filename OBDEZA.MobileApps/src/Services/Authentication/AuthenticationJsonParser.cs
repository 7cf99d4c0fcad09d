/*
 * Turns the identity service's JSON answer into an AuthenticationResult through the injected
 * IJsonParser. A parse error is logged and, like a null result, replaced by a default result whose
 * Authenticated is false.
 */
using System;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Services.Authentication
{
    public class AuthenticationJsonParser : IAuthenticationJsonParser
    {
        private readonly IJsonParser _jsonParser;

        public AuthenticationJsonParser(IJsonParser jsonParser)
        {
            _jsonParser = jsonParser;
        }

        public AuthenticationResult ParseAuthenticationResult(string json)
        {
            try
            {
                // A blank body yields null from DefaultJsonParser, so the fallback is needed here
                // too.
                return _jsonParser.ParseJson<AuthenticationResult>(json) ?? new AuthenticationResult();
            }
            catch (Exception e)
            {
                Logger.Warning(e, "Unreadable identity answer");
                return new AuthenticationResult();
            }
        }
    }
}
