namespace PrideTia.Framing
{
    /// <summary>
    ///   Defines an object which is used to wrap and unwrap buffers.
    /// </summary>
    public interface IWrapper
    {
        /// <summary>
        ///   Gets the wrapper type provided by the object.
        /// </summary>
        WrapperType WrapperType { get; }

        /// <summary>
        ///   Wraps the specified data buffer.
        /// </summary>
        /// <param name="buffer">Data buffer to wrap.</param>
        /// <returns>Wrapped data</returns>
        /// 
        /// <exception cref="WrapperException">Thrown if data buffer provided is null.</exception>
        /// <exception cref="WrapperException">Thrown if there was an error while wrapping the data.</exception>
        /// 
        byte[] Wrap(byte[] buffer);

        /// <summary>
        ///   Unwraps the specified data buffer.
        /// </summary>
        /// <param name="buffer">Data to unwrap.</param>
        /// <returns>Unwrapped data</returns>
        /// 
        /// <exception cref="WrapperException">Thrown if data buffer provided is null.</exception>
        /// <exception cref="WrapperException">Thrown if there was an error while unwrapping the data.</exception>
        /// 
        byte[] Unwrap(byte[] buffer);
    }
}
