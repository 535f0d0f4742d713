using System;
using System.Reflection;

namespace WelriRex
{
    /// <summary>
    /// 实体属性,方法反射模型
    /// </summary>
    public class ModelReflection
    {
        /// <summary>
        /// 获取对象属性信息
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public PropertyInfo[] GetPropertyInfos(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }

        /// <summary>
        /// 自动映射数据到另一个Model的属性
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="s"></param>
        /// <param name="t"></param>
        public void AutoMapping<S, T>(S s, T t)
        {
            // The runtime types are used, not S and T, so properties of derived types are
            // included.
            PropertyInfo[] sProps = GetPropertyInfos(s.GetType());
            Type tType = t.GetType();
            foreach (PropertyInfo sp in sProps)
            {
                // Target properties are matched by exact name only; a read-only target is skipped,
                // and a property type mismatch makes SetValue throw.
                PropertyInfo tp = tType.GetProperty(sp.Name);
                object value = sp.GetValue(s, null);
                // Null values and values whose ToString is empty are skipped, so existing target
                // values are kept rather than cleared.
                if (tp != null && tp.CanWrite && value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    tp.SetValue(t, value, null);
                }
            }
        }
    }
}
