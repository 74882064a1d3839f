/*
 * Keeps a fixed-capacity byte buffer that data is appended to, removed from and cleared. The
 * operators forward to private Append, Erase and Clear, and each returns the same instance, so
 * `+=` and `-=` change the original object. Append, Erase and Clear share one lock. Append throws
 * on a bad range or on overflow, while Erase returns false when the range runs past the used data.
 * Buffer exposes the internal array itself, and ToString formats only the used bytes.
 */
using System;

namespace MShared.Common
{
    /// <summary>
    /// 读写缓存类
    /// </summary>
    public class Cache
    {
        //数据缓冲区
        int size; //缓冲区大小
        /// <summary>
        /// Allocated once in the constructor with length size and never resized, so the capacity is
        /// fixed.
        /// </summary>
        byte[] buffer; //数据缓冲区
        /// <summary>
        /// Bytes [0, pos) hold data, and Append writes at pos.
        /// </summary>
        int pos; //数据长度

        /// <summary>
        /// 数据缓冲区
        /// </summary>
        public byte[] Buffer => buffer;
        /// <summary>
        /// 缓存区容量
        /// </summary>
        public int Size => size;
        /// <summary>
        /// 已用数量
        /// </summary>
        public int Used => pos;
        /// <summary>
        /// 剩余空间
        /// </summary>
        public int Available => size - pos;
        /// <summary>
        /// 是否已满
        /// </summary>
        public bool Full => pos >= size;
        /// <summary>
        /// 是否已溢出
        /// </summary>
        public bool Overflow => pos >= size;


        #region constructors and destructor
        /// <summary>
        /// size is both the array length and the limit Append enforces; new Cache(8) accepts 8
        /// bytes in total.
        /// </summary>
        public Cache(int size)
        {
            pos = 0;
            this.size = size;
            buffer = new byte[size];
        }
        #endregion

        #region Operator Overload
        /// <summary>
        /// 添加片段
        /// </summary>
        /// <param name="cache"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Cache operator +(Cache cache, byte[] data)
        {
            // An empty array fails the length > 0 check in Append and throws
            // ArgumentOutOfRangeException naming "length".
            cache.Append(data, 0, data.Length);
            return cache;
        }

        /// <summary>
        /// 添加片段
        /// </summary>
        /// <param name="cache"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static Cache operator +(Cache cache, (byte[] data, int index, int length) d)
        {
            // Only the slice data[index..index+length) is copied.
            cache.Append(d.data, d.index, d.length);
            return cache;
        }

        /// <summary>
        /// 删除片段
        /// </summary>
        /// <param name="cache"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static Cache operator -(Cache cache, (int index, int length) d)
        {
            // Erase's false result is discarded here, so an out-of-range removal leaves the cache
            // unchanged without any error.
            cache.Erase(d.index, d.length);
            return cache;
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        public static Cache operator --(Cache cache)
        {
            cache.Clear();
            return cache;
        }
        #endregion

        #region Object Method Override
        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            lock (locker)
            {
                // Zeroes the whole array, not just the used part.
                Array.Clear(buffer, 0, size);
                pos = 0;
            }
        }

        /// <summary>
        /// 对象转字符串
        /// </summary>
        /// <returns></returns>
        override public string ToString()
        {
            // Uses pos, so zeroed bytes past the data are not shown.
            return HexHelper.Bytes2Hex(buffer, 0, pos);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Shared by Clear, Append and Erase so their updates to buffer and pos don't interleave.
        /// </summary>
        object locker = new(); //线程锁对象
        //添加片段
        bool Append(byte[] data, int index, int length)
        {
            lock (locker)
            {
                // With data.Length 10, index 8 and length 3, 11 > 10, so it throws.
                if (index >= 0 && length > 0 && index + length <= data.Length)
                {
                    // With size 8 and pos 5, length 4 gives 9 > 8 and throws with nothing copied;
                    // length 3 fills it to pos 8.
                    if (pos + length <= size)
                    {
                        Array.Copy(data, index, buffer, pos, length);
                        pos += length;
                        return true;
                    }
                    else
                        throw new OverflowException("length+buffer.pos");
                }
                else
                    throw new ArgumentOutOfRangeException(index < 0 ? "index" : "length");
            }
        }

        //删除片段
        bool Erase(int index, int length)
        {
            lock (locker)
            {
                if (index + length <= pos)
                {
                    // The tail after the removed range is copied to a temporary array and back,
                    // shifting it left; with pos 10, index 2 and length 3, bytes 5..9 move to 2..6
                    // and pos becomes 7.
                    byte[] tmp = new byte[pos - index - length];
                    Array.Copy(buffer, index + length, tmp, 0, tmp.Length);
                    Array.Copy(tmp, 0, buffer, index, tmp.Length);
                    pos = pos - length;
                    Logger.Info(this, $"Erase({index}, {length})");
                    // Zeroes the vacated tail so old bytes don't remain past pos.
                    Array.Clear(buffer, pos, size - pos);
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
