/*
 * Sorts a received SerialManager.ReceiveResult into success, failure or neither, using two lists
 * the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARDAREL
{
    /// <summary>
    /// 受信内容が、成功応答か失敗応答のいずれかかを判定するクラス。
    /// 
    /// Listに格納されている内容以外の応答は、Nullableとしてnull値を返します。
    /// </summary>
    class SerialResultChecker
    {
        /// <summary>
        /// 成功応答リスト
        /// </summary>
        List<SerialManager.ReceiveResult> Success;

        /// <summary>
        /// 失敗応答リスト
        /// </summary>
        List<SerialManager.ReceiveResult> Error;


        /// <summary>
        /// 成功応答・エラー内容リストを生成する。
        /// </summary>
        /// <param name="success">成功応答リスト</param>
        /// <param name="error">失敗応答リスト</param>
        internal SerialResultChecker(List<SerialManager.ReceiveResult> success, List<SerialManager.ReceiveResult> error)
        {
            // The lists are stored as given, so later changes by the caller affect Check; a null
            // list makes Check throw.
            this.Success = success;
            this.Error = error;
        }

        /// <summary>
        /// 受信レスポンスに対し、成功/失敗応答かを判定する。
        /// </summary>
        /// <param name="result">受信レスポンス</param>
        /// <returns>成功/失敗/null</returns>
        internal bool? Check(SerialManager.ReceiveResult result)
        {
            // Success is tested first, so a result in both lists counts as true; one in neither
            // gives null.
            if (this.Success.Contains(result))
            {
                return true;
            }

            if (this.Error.Contains(result))
            {
                return false;
            }

            return null;
        }
    }
}
