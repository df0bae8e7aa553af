namespace AppointServer { static class Program { static void Main() {} } }
