/*
 * Checks every property name in a JSON object tree against a regular expression and throws when
 * any fail. Validate starts a recursive walk at the root, CollectInvalidKeys gathers failing names
 * as dotted paths built by CombinePath, and the exception message prefixes each path with the
 * given name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    internal class JsonKeyValidator
    {
        private static readonly Regex ValidKeyPattern = new Regex(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(288558));

        public void Validate(string name, JObject json)
        {
            var rootName = name;
            var root = json;

            // A null path makes top-level keys come back without a prefix.
            var errors = CollectInvalidKeys(root, null);

            if (errors.Any())
            {
                // For a name "cfg" and a bad nested key "a.b", the message lists "cfg.a.b".
                throw new InvalidJsonKeysException($"{CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(288488)}{string.Join(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(23030), errors.Select(item => rootName + Type.Delimiter + item))}", rootName, errors);
            }
        }

        private static List<string> CollectInvalidKeys(JObject json, string path)
        {
            var currentPath = path;

            var properties = json.Properties().ToList();

            // Keys of the current level that do not match the pattern.
            var invalidKeys = properties
                .Where(item => !ValidKeyPattern.IsMatch(item.Name))
                .Select(item =>
                    CombinePath(currentPath, item.Name));

            // Invalid keys inside nested objects.
            var nestedInvalidKeys = properties
                .Where(property => property.Value is JObject)
                .SelectMany(property =>
                    CollectInvalidKeys((JObject)property.Value, CombinePath(currentPath, property.Name)));

            // Keys of this level come before nested ones; objects inside arrays are never visited.
            return invalidKeys.Concat(nestedInvalidKeys).ToList();
        }

        private static string CombinePath(string prefix, string key)
        {
            var parent = prefix;
            var child = key;

            // CombinePath(null, "a") gives "a"; CombinePath("a", "b") gives "a.b".
            return parent != null ? $"{parent}{Type.Delimiter}{child}" : child;
        }
    }
}
