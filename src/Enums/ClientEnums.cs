namespace SyneZo.Remote.Enums
{
    /// <summary>
    /// 安装点
    /// </summary>
    public enum DeviceLocations
    {
        /// <summary>
        /// Values are implicit and start at 0 in declaration order, so inserting or reordering a
        /// site renumbers every site after it.
        /// </summary>
        中涣厂内,
        中涣庙岗,
        合肥鑫铭,

        上海丸旭,
    }

    /// <summary>
    /// 远程交互类型
    /// </summary>
    public enum TcpInteractionTypes
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        UserLogin,
        /// <summary>
        /// 用户注册
        /// </summary>
        UserRegister,
        /// <summary>
        /// 删除用户
        /// </summary>
        UserDelete,
        /// <summary>
        /// 设备端登录
        /// </summary>
        DeviceLogin,

        /// <summary>
        /// 心跳
        /// </summary>
        Heartbeat,
       

        /// <summary>
        /// 解锁数据
        /// </summary>
        UnlockTestData,

        /// <summary>
        /// 查询数据
        /// </summary>
        QueryTestData,

        /// <summary>
        /// 查询数据列表
        /// </summary>
        QueryTestDataList,

        /// <summary>
        /// 查询设备状态
        /// </summary>
        QueryDeviceInfo,

        /// <summary>
        /// Implicitly 9; new kinds added before this member shift its value.
        /// </summary>
        ErrResponse

    }
}
