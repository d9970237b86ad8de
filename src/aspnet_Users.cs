namespace Mitenex.Business.Server
{
    using System;
    
    public class aspnet_Users
    {

    }

}
