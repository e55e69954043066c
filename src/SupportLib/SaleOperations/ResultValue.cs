namespace SupportLib.SaleOperations
{
    /// <summary>
    /// Обертка на методом возврата
    /// </summary>
    public class ResultValue<T>
    {
        private T _value;
        /// <summary>
        /// Ctor
        /// </summary>
        public ResultValue()
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public ResultValue(T value)
        {
            Value = value;
        }
        /// <summary>
        /// Значение
        /// </summary>
        public T Value  {
            get { return _value; }
            set { _value = value; }
        }
        /// <inheritdoc/>
        public override string ToString()
        {
            // A value equal to default(T), such as null or zero, is shown as "Нет значения"
            // instead of its own text.
            return object.Equals(Value, default(T)) ? "Нет значения" : Value.ToString();
        }
    }
}
