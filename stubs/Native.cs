// Stand-in for the script hook's native calls: only the natives a script here calls are served,
// answered from the stand-in's world.
using System;

namespace GTA.Native
{
    public enum Hash : ulong
    {
        GET_ENTITY_SPEED,
    }

    public class InputArgument
    {
        public object Value { get; }

        private InputArgument(object value)
        {
            Value = value;
        }

        public static implicit operator InputArgument(Entity entity)
        {
            return new InputArgument(entity);
        }
    }

    public static class Function
    {
        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            if (hash == Hash.GET_ENTITY_SPEED)
            {
                return (T)(object)((Entity)arguments[0].Value).Speed;
            }
            throw new NotSupportedException("native " + hash + " is not served by the stand-in");
        }
    }
}
