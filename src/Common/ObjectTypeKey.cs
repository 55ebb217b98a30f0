/*
 * Pairs an object reference with a Type to form an immutable value key for dictionaries or sets.
 * Two keys are equal only when they hold the same instance reference and the same Type.
 */
using System;
using HIMDKFFEIBJPPGJIPJIGFOFEEBAALCPHLIIG = System.HashCode;

namespace Common
{
    public readonly struct ObjectTypeKey : IEquatable<ObjectTypeKey>
    {
        public static bool operator ==(ObjectTypeKey a, ObjectTypeKey b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ObjectTypeKey a, ObjectTypeKey b)
        {
            return !a.Equals(b);
        }

        public ObjectTypeKey(object instance, Type type)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.instance = instance;
            this.type = type;
        }

        public override int GetHashCode()
        {
            // Equal references always give the same hash, so hashing agrees with Equals.
            return HIMDKFFEIBJPPGJIPJIGFOFEEBAALCPHLIIG.Combine<object, Type>(this.instance, this.type);
        }

        public bool Equals(ObjectTypeKey other)
        {
            // The instance is typed as object, so == compares references and not an overridden
            // Equals. Distinct objects with equal values therefore make different keys.
            return this.instance == other.instance && this.type == other.type;
        }

        public override bool Equals(object other)
        {
            // A null argument, or an argument of any other type, returns false.
            return other is ObjectTypeKey && this.Equals((ObjectTypeKey)other);
        }

        private readonly object instance;

        private readonly Type type;
    }
}
